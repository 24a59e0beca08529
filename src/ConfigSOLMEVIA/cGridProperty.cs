/*
 * Pairs a grid column number, held as a byte so 0 to 255, with a BACnet property ID; the
 * constructor sets both through plain read-write properties.
 */
using BACnet;

namespace ConfigSOLMEVIA
{
	public class cGridProperty
	{
		byte _Column;
	    public byte Column
	    {
	        get { return _Column; }
	        set { _Column = value; }
	    }

		BACnetEnums.BACNET_PROPERTY_ID _PropID;
		public BACnetEnums.BACNET_PROPERTY_ID PropID
	    {
	        get { return _PropID; }
	        set { _PropID = value; }
	    }

		public cGridProperty(byte column, BACnetEnums.BACNET_PROPERTY_ID propid)
		{
			Column = column;
			PropID = propid;
		}
	}
}
