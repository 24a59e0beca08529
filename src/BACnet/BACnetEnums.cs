namespace BACnet
{
    /// <summary>
    /// BACnet numbers the code names. Standard names carry the standard's numbers; the
    /// device-specific ones carry the numbers the devices use.
    /// </summary>
    public static class BACnetEnums
    {
        public enum BACNET_OBJECT_TYPE
        {
            OBJECT_ANALOG_INPUT = 0,
            OBJECT_ANALOG_OUTPUT = 1,
            OBJECT_ANALOG_VALUE = 2,
            OBJECT_BINARY_INPUT = 3,
            OBJECT_BINARY_OUTPUT = 4,
            OBJECT_BINARY_VALUE = 5,
            OBJECT_DEVICE = 8,
            OBJECT_FILE = 10,
            OBJECT_NETWORK_PORT = 56,
            // the index that property 177 uses for network variables
            OBJECT_NETWORK_VARIABLE = 201,
        }

        public enum BACNET_PROPERTY_ID
        {
            PROP_APPLICATION_SOFTWARE_VERSION = 12,
            PROP_COV_INCREMENT = 22,
            PROP_DESCRIPTION = 28,
            PROP_MAXIMUM_VALUE = 65,        // max-pres-value
            PROP_MINIMUM_VALUE = 69,        // min-pres-value
            PROP_MODEL_NAME = 70,
            PROP_OBJECT_IDENTIFIER = 75,
            PROP_OBJECT_NAME = 77,
            PROP_OPTIONAL = 80,
            PROP_PRESENT_VALUE = 85,
            PROP_PRIORITY_ARRAY = 87,
            PROP_UNITS = 117,
            PROP_VENDOR_NAME = 121,
            PROP_ADJUST_VALUE = 176,
            PROP_SCALE = 187,
            // keeps a grid column in step; no device has it
            PROP_NULL = 511,
            // device-specific extended properties
            PROP_REMOTE_DEVICE_ID = 8001,
            PROP_REMOTE_OBJECT_TYPE = 8002,
            PROP_REMOTE_OBJECT_INSTANCE = 8003,
            BAC_BV_POWER_ON_VALUE = 9720,
            BAC_BV_INIT_VALUE = 9721,
            PROP_AI_AI_TYPE = 9820,
        }

        public enum BACNET_APPLICATION_TAG
        {
            BACNET_APPLICATION_TAG_NULL = 0,
            BACNET_APPLICATION_TAG_BOOLEAN = 1,
            BACNET_APPLICATION_TAG_UNSIGNED_INT = 2,
            BACNET_APPLICATION_TAG_SIGNED_INT = 3,
            BACNET_APPLICATION_TAG_REAL = 4,
            BACNET_APPLICATION_TAG_DOUBLE = 5,
            BACNET_APPLICATION_TAG_OCTET_STRING = 6,
            BACNET_APPLICATION_TAG_CHARACTER_STRING = 7,
            BACNET_APPLICATION_TAG_BIT_STRING = 8,
            BACNET_APPLICATION_TAG_ENUMERATED = 9,
            BACNET_APPLICATION_TAG_DATE = 10,
            BACNET_APPLICATION_TAG_TIME = 11,
            BACNET_APPLICATION_TAG_OBJECT_ID = 12,
        }

        /// <summary>
        /// The value kinds MainForm.WriteDeviceProperty takes as its int type.
        /// </summary>
        public static class BACNET_APPLICATION_TAG_PROPERTY
        {
            public const int VALUE_UNSIGNED = 2;
            public const int VALUE_OBJECT_ID = 12;
        }

        [System.Flags]
        public enum BACNET_NPDU_CONTROL
        {
            PriorityNormalMessage = 0x00,
            ExpectingReply = 0x04,
            SourceSpecified = 0x08,
            DestinationSpecified = 0x20,
            NetworkLayerMessage = 0x80,
        }
    }
}
