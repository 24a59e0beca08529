/*
 * Checks the bytes BACnetUDP puts on the wire and how APDU and NPDU parse replies. A UdpClient on
 * loopback port 47809 stands in for device 1234; BACnetUDP is pointed at loopback port 47808 by
 * setting its private LocalEP field, and Answer starts a thread that takes the next request and
 * answers it with a given APDU. The request tests compare the captured datagram with the expected
 * BVLC, NPDU and APDU bytes; the parse tests hand acknowledgements straight to APDU.ParseProperty
 * or NPDU.Parse. The parsers fill static BACnetData fields, so the constructor resets them and
 * test parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BACnet;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConfigSOLMEVIA.Tests
{
    /// <summary>
    /// The request bytes BACnetUDP sends, caught by a socket on loopback that answers with an
    /// ACK, and the replies APDU parses.
    /// </summary>
    public class ProtocolTests : IDisposable
    {
        private readonly UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 47809));
        private readonly BACnetUDP udp = new BACnetUDP();
        private byte[] request;

        public ProtocolTests()
        {
            // Devices holds only this device, so index 0 in each request picks it and sends to the
            // peer socket.
            BACnetData.Devices = new List<Device> { new Device { Instance = 1234, ServerEP = new IPEndPoint(IPAddress.Loopback, 47809) } };
            BACnetData.ReadProperties = new List<Property>();
            BACnetData.AIObjectIDs = new List<uint>(); BACnetData.AOObjectIDs = new List<uint>();
            BACnetData.AVObjectIDs = new List<uint>(); BACnetData.BIObjectIDs = new List<uint>();
            BACnetData.BOObjectIDs = new List<uint>(); BACnetData.BVObjectIDs = new List<uint>();
            BACnetData.NVObjectIDs = new List<uint>();
            BACnetData.AICount = BACnetData.AOCount = BACnetData.BICount = BACnetData.NVCount = 0;
            typeof(BACnetUDP).GetField("LocalEP", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(udp, new IPEndPoint(IPAddress.Loopback, 47808));
            udp.NetworkStart();
        }

        public void Dispose()
        {
            udp.NetworkStop();
            peer.Close();
        }

        private static byte[] Hex(string s)
        {
            return s.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        /// <summary>
        /// Answers the next request with the given APDU, its invoke ID copied from the request.
        /// </summary>
        private void Answer(string apdu)
        {
            new Thread(() =>
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                request = peer.Receive(ref from);
                // 81 0A is a BVLC Original-Unicast-NPDU and 01 00 an NPDU with no addresses; the
                // zero length byte is filled in next, which holds only for replies under 256
                // bytes. Example: "20 00 0F" gives 6 + 3 = 9, so byte 3 becomes 09.
                byte[] reply = Hex("81 0A 00 00 01 00 " + apdu);
                reply[3] = (byte)reply.Length;
                // Copies the request's invoke ID into the reply's APDU, whose invoke ID is at
                // index 7. With NPDU control 04 the request's APDU starts at index 6, so its
                // invoke ID is at 8; with control 24 a destination of DNET 2 bytes, DLEN, a 1-byte
                // DADR and a hop count comes first, moving it to 13.
                reply[7] = request[request[5] == 0x04 ? 8 : 13];
                peer.Send(reply, reply.Length, from);
            }).Start();
        }

        [Fact]
        public void ReadPropertyRequests()
        {
            var props = new List<Property> { new Property(BACnetEnums.BACNET_PROPERTY_ID.PROP_MODEL_NAME) };
            Answer("30 00 0C 0C 02 00 04 D2 19 46 3E 75 08 00 44 45 56 32 34 30 38 3F");
            Assert.True(udp.SendReadProperty(0, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, 1234, props, -1, false));
            // 00 05 00 0C: a confirmed request with invoke ID 0 and service 0C, ReadProperty. The
            // object identifier 02 00 04 D2 is type 8 << 22 = 0x02000000 plus 1234 = 0x4D2, and 19
            // 46 is property 70.
            Assert.Equal(Hex("81 0A 00 11 01 04 00 05 00 0C 0C 02 00 04 D2 19 46"), request);
            Assert.Equal("DEV2408", props[0].ToString());

            Answer("30 00 0C 0C 02 00 04 D2 19 4C 29 00 3E 21 07 3F");
            Assert.True(udp.SendReadProperty(0, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, 1234, props, 0, false));
            // Array index 0 adds the tag 29 00, and the invoke ID has gone up to 01 since the last
            // request.
            Assert.Equal(Hex("81 0A 00 13 01 04 00 05 01 0C 0C 02 00 04 D2 19 46 29 00"), request);
            Assert.Equal("7", props[0].ToString());

            var multi = new List<Property> { new Property(BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE),
                new Property(BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION) };
            Answer("30 00 0E 0C 00 00 00 02 1E 29 55 4E 44 41 A4 00 00 4F 29 1C 4E 75 04 00 52 6F 6F 4F 1F");
            // The final true sends ReadPropertyMultiple, service 0E: an open tag 1E, a 09 tag for
            // each property (85 and 28), then 1F.
            Assert.True(udp.SendReadProperty(0, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, 2, multi, -1, true));
            Assert.Equal(Hex("81 0A 00 15 01 04 00 05 02 0E 0C 00 00 00 02 1E 09 55 09 1C 1F"), request);
            Assert.Equal("20.5", multi[0].ToString());
            Assert.Equal("Roo", multi[1].ToString());
        }

        [Fact]
        public void WritePropertyRequests()
        {
            var pv = new Property { Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL, ValueSingle = 12.5f };
            Answer("20 00 0F");
            Assert.True(udp.SendWriteProperty(0, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, 1,
                BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, pv, 8, -1));
            // Object 00 40 00 01 is type 1 << 22 plus instance 1; 44 41 48 00 00 is the REAL 12.5,
            // and 49 08 carries priority 8, while the array index -1 adds no tag.
            Assert.Equal(Hex("81 0A 00 1A 01 04 00 05 00 0F 0C 00 40 00 01 19 55 3E 44 41 48 00 00 3F 49 08"), request);

            var baud = new Property { Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_UNSIGNED_INT, ValueUInt = 19200 };
            Answer("20 00 0F");
            Assert.True(udp.SendWriteProperty(0, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, 1234,
                (BACnetEnums.BACNET_PROPERTY_ID)9600, baud, -1, 2));
            // The property 9600 is encoded as 1A 25 80 because 0x2580 is 9600; 29 02 is array
            // index 2, 22 4B 00 the unsigned 19200, and priority -1 adds nothing.
            Assert.Equal(Hex("81 0A 00 19 01 04 00 05 01 0F 0C 02 00 04 D2 1A 25 80 29 02 3E 22 4B 00 3F"), request);

            // a device behind a router gets its network and MAC address as the destination
            Device routed = BACnetData.Devices[0];
            routed.SendDestination = true;
            routed.Network = 5;
            routed.MACAddress = 7;
            routed.AddressLength = 1;
            var id = new Property { Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OBJECT_ID,
                ValueObjectType = BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, ValueObjectInstance = 77 };
            Answer("20 00 0F");
            Assert.True(udp.SendWriteProperty(0, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, 1234,
                BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_IDENTIFIER, id, -1, -1));
            // Control 24 adds the destination DNET 00 05, DLEN 01, DADR 07 and hop count FF; the
            // value C4 02 00 00 4D is device 77.
            Assert.Equal(Hex("81 0A 00 1D 01 24 00 05 01 07 FF 00 05 02 0F 0C 02 00 04 D2 19 4B 3E C4 02 00 00 4D 3F"), request);
        }

        [Fact]
        public void MultipleReadWithOnePropertyInError()
        {
            var props = new List<Property> { new Property(BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE),
                new Property(BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION) };
            // The second result is an error, 5E ... 5F with two enumerated values, instead of a 4E
            // ... 4F value.
            byte[] ack = Hex("30 01 0E 0C 00 00 00 02 1E 29 55 4E 44 41 A4 00 00 4F 29 1C 5E 91 02 91 20 5F 1F");
            APDU.ParseProperty(ref ack, 0, props);
            Assert.Equal("20.5", props[0].ToString());
            Assert.Equal("", props[1].ToString());
            // Only the property read without error is recorded; ReadProperties is reset in the
            // constructor, so Single sees this parse alone.
            Assert.Equal(BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, BACnetData.ReadProperties.Single().ObjectProperty);
        }

        [Fact]
        public void PriorityArrayFillsItsSixteenSlots()
        {
            var props = new List<Property> { new PriorityArray(BACnetEnums.BACNET_PROPERTY_ID.PROP_PRIORITY_ARRAY) };
            // Sixteen entries: seven nulls, enumerated 1 at index 7, seven more nulls, and
            // enumerated 0 at index 15.
            byte[] ack = Hex("30 01 0C 0C 01 00 00 01 19 57 3E 00 00 00 00 00 00 00 91 01 00 00 00 00 00 00 00 91 00 3F");
            APDU.ParseProperty(ref ack, 0, props);
            PriorityArray pa = (PriorityArray)props[0];
            Assert.True(pa.Values[0].Null);
            Assert.False(pa.Values[7].Null);
            Assert.True(pa.Values[7].Active);
            Assert.False(pa.Values[15].Null);
            Assert.False(pa.Values[15].Active);
        }

        [Fact]
        public void WholeObjectListIsCountedOnlyUnderReadS76()
        {
            var props = new List<Property> { new Property((BACnetEnums.BACNET_PROPERTY_ID)76) };
            // Property 0x4C = 76 lists device 1234, AI 0, AI 1, AO 0, BI 5 (type 3 << 22 =
            // 0xC00000) and 32 40 00 03, whose type 0x32400003 >> 22 = 201 with instance 3.
            byte[] ack = Hex("30 01 0C 0C 02 00 04 D2 19 4C 3E C4 02 00 04 D2 C4 00 00 00 00 C4 00 00 00 01 " +
                "C4 00 40 00 00 C4 00 C0 00 05 C4 32 40 00 03 3F");
            APDU.ParseProperty(ref ack, 0, props);
            // Without ReadS76 the identifiers are not counted into the lists.
            Assert.Equal(0, BACnetData.AICount);

            BACnetData.ReadS76 = true;
            APDU.ParseProperty(ref ack, 0, props);
            // ReadS76 is static, so it is turned off again before the asserts that could fail.
            BACnetData.ReadS76 = false;
            Assert.Equal(new uint[] { 0, 1 }, BACnetData.AIObjectIDs);
            Assert.Equal(new uint[] { 5 }, BACnetData.BIObjectIDs);
            Assert.Equal(new uint[] { 3 }, BACnetData.NVObjectIDs);
            Assert.Equal(1, BACnetData.AOCount);
            Assert.Equal(2, BACnetData.AICount);
            Assert.NotEqual("", props[0].ToString());
        }

        [Fact]
        public void IAmFromARoutedDevice()
        {
            // NPDU: version 01, control 08 for a source given, SNET 00 07, SLEN 01 and SADR 0A, so
            // the APDU (10 00, an unconfirmed I-Am) starts at index 6.
            byte[] msg = Hex("01 08 00 07 01 0A 10 00 C4 02 00 04 D2 22 05 C4 91 03 22 01 04");
            int pos = NPDU.Parse(msg, 0);
            Assert.Equal(6, pos);
            Assert.Equal(7, NPDU.SNET);
            Assert.Equal(1, NPDU.SLEN);
            Assert.True(APDU.ParseIAm(msg, pos) > 0);
            Assert.Equal(1234u, APDU.ObjectID);
            // 10 08 is an unconfirmed Who-Is, not an I-Am, so the parse gives 0.
            Assert.Equal(0, APDU.ParseIAm(Hex("10 08"), 0));
        }
    }
}
