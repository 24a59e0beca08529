using System;
using System.Collections.Generic;

namespace BACnet
{
    /// <summary>
    /// Each member names a BACnet data-link or network layer a device address can belong to; None
    /// is the default value of the enum, so an unset field reads as None.
    /// </summary>
    public enum BACNET_ADDRESS_TYPES
    {
        None,
        IP,
        MSTP,
        Ethernet,
        ArcNet,
        LonTalk,
        PTP,
        IPV6,
    }

    /// <summary>
    /// Interface for a class that can communicate with BACnet devices
    /// </summary>
    public interface IBACnetInterface : IDisposable
    {
        /// <summary>
        /// Raised for each incoming message; the handler gets the message as a slice of the buffer,
        /// from offset for msg_length bytes, not the whole array.
        /// </summary>
        event MessageReceivedHandler MessageReceived;

        /// <summary>
        /// A method to connect to whatever network the interface is designed for and 
        /// configure the interface accordingly
        /// </summary>
        bool NetworkSetup(int idx);

        /// <summary>
        /// NetworkStart and NetworkStop take no arguments, so whatever NetworkSetup configured is
        /// what gets started.
        /// </summary>
        void NetworkStart();

        void NetworkStop();

        /// <summary>
        /// Looks for a single IAm from a device on the network with the given objectid
        /// </summary>
        /// <returns>true if found, false otherwise</returns>
        bool GetIAm(int network, uint objectid);

        /// <summary>
        /// A method that looks for all devices on the network
        /// </summary>
        void GetDevices(int milliseconds, uint devid1, uint devid2);

        /// <summary>
        /// Reads the given property from the given device
        /// </summary>
        bool SendReadProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype, uint instance,
            List<Property> properties, int arrayidx, bool multi);

        /// <summary>
        /// Writes the given property to the given device
        /// The property to write and its value are in the given property object 
        /// </summary>
        bool SendWriteProperty(int deviceidx, BACnetEnums.BACNET_OBJECT_TYPE objtype,
            uint instance, BACnetEnums.BACNET_PROPERTY_ID objprop, Property property,
            int priority, int arrayidx);

        /// <summary>
        /// data is passed by ref so the implementation can hand back a different array than the
        /// caller supplied.
        /// </summary>
        bool SendReadFile(int deviceidx, int start, int length, ref byte[] data);

        bool SendWriteFile(int deviceidx, int start, int length, byte[] data);
    }

    // MessageReceivedHandler functions take the following arguments:
    // sender: the interface that received the message
    // buffer: the received message
    // offset: starting position within the buffer
    // msg_length: number of bytes in the message
    // remote_address: the remote device address
    public delegate void MessageReceivedHandler(IBACnetInterface sender,
        byte[] buffer, int offset, int msg_length, byte remote_address);
}
