// Stand-in for a BACnet device: answers one NPDU+APDU with one NPDU+APDU (any transport calls it).
using System;
using System.Collections.Generic;

namespace BacStub
{
    /// <summary>
    /// The request handling of one device, apart from any transport: Handle takes the bytes of an
    /// NPDU (with its APDU) and gives the reply NPDU+APDU, or null when there is none. It serves
    /// Who-Is, ReadProperty, ReadPropertyMultiple and WriteProperty.
    /// </summary>
    public class Responder
    {
        public readonly DeviceData Dev;
        public Action<string> Log = s => Console.WriteLine(s);

        const byte SvcIAm = 0, SvcWhoIs = 8, SvcReadProperty = 12, SvcReadPropertyMultiple = 14, SvcWriteProperty = 15;
        const uint PropAll = 8, PropOptional = 80, PropRequired = 105;
        const uint ClassObject = 1, ClassProperty = 2, ClassServices = 5;
        const uint CodeInvalidDataType = 9, CodeValueOutOfRange = 37, CodeWriteAccessDenied = 40, CodeInvalidArrayIndex = 42,
            CodeUnknownObject = 31, CodeUnknownProperty = 32, CodeNotAnArray = 50;
        const byte AbortSegmentationNotSupported = 4, RejectUnrecognizedService = 9;
        static readonly int[] MaxApdu = { 50, 128, 206, 480, 1024, 1476 };
        public const int OwnMaxApdu = 1476;

        class Err
        {
            public uint Class, Code;
            public Err(uint cls, uint code) { Class = cls; Code = code; }
            public override string ToString() { return "error " + Class + "/" + Code; }
        }

        class AbortReply : Exception
        {
            public readonly byte Reason;
            public AbortReply(byte reason) { Reason = reason; }
        }

        public Responder(DeviceData dev) { Dev = dev; }

        /// <summary>
        /// buf[offset..offset+count) is an NPDU. isIAm is set when the reply is an I-Am, which a
        /// transport may broadcast (the UDP transport answers the Who-Is sender directly).
        /// </summary>
        public byte[] Handle(byte[] buf, int offset, int count, out bool isIAm)
        {
            lock (this)
                return HandleLocked(buf, offset, count, out isIAm);
        }

        byte[] HandleLocked(byte[] buf, int offset, int count, out bool isIAm)
        {
            isIAm = false;
            int end = offset + count, p = offset;
            if (count < 2 || buf[p] != 0x01)
                return null;
            byte ctrl = buf[p + 1];
            p += 2;
            if ((ctrl & 0x80) != 0)                     // network layer message
                return null;
            byte[] snetAdr = null;                      // SNET, SLEN, SADR of a routed request
            try
            {
                if ((ctrl & 0x20) != 0)
                    p += 3 + buf[p + 2];                // DNET, DLEN, DADR
                if ((ctrl & 0x08) != 0)
                {
                    int len = 3 + buf[p + 2];
                    snetAdr = new byte[len];
                    Array.Copy(buf, p, snetAdr, 0, len);
                    p += len;
                }
                if ((ctrl & 0x20) != 0)
                    p++;                                // hop count
            }
            catch (IndexOutOfRangeException)
            {
                return null;
            }
            if (p + 2 > end)
                return null;

            byte[] apdu = null;
            int pduType = buf[p] >> 4;
            if (pduType == 1)
            {
                // Who-Is is the only unconfirmed service that gets an answer here. Any other
                // unconfirmed request, such as Who-Has, is dropped without a reply, whereas a
                // device that supports that service would answer it (with I-Have for Who-Has).
                if (buf[p + 1] == SvcWhoIs && WhoIsMatches(new Reader(buf, p + 2, end - p - 2)))
                {
                    apdu = IAm();
                    isIAm = true;
                    Log(Dev.Name + ": Who-Is -> I-Am " + Dev.Instance);
                }
            }
            else if (pduType == 0 && p + 4 <= end)
            {
                byte invoke = buf[p + 2];
                // A segmented request is aborted with segmentation-not-supported instead of being
                // reassembled. A BACnet device that does not accept segmented requests answers the
                // same way; a device that accepts them would acknowledge each segment and act on
                // the whole request.
                if ((buf[p] & 0x08) != 0)
                    apdu = new byte[] { 0x71, invoke, AbortSegmentationNotSupported };
                else
                    apdu = Confirmed(buf[p + 3], invoke, MaxApdu[Math.Min(buf[p + 1] & 0x0F, 5)], new Reader(buf, p + 4, end - p - 4));
            }
            if (apdu == null)
                return null;

            var o = new List<byte> { 0x01 };
            if (snetAdr != null)
            {
                o.Add((byte)(0x20 | (ctrl & 0x03)));
                o.AddRange(snetAdr);                    // reply goes to the request's source
                o.Add(0xFF);
            }
            else
                o.Add((byte)(ctrl & 0x03));
            o.AddRange(apdu);
            return o.ToArray();
        }

        bool WhoIsMatches(Reader r)
        {
            if (r.AtEnd)
                return true;
            try
            {
                uint low = r.ContextUnsigned(0), high = r.ContextUnsigned(1);
                return Dev.Instance >= low && Dev.Instance <= high;
            }
            catch (BadRequest)
            {
                return false;
            }
        }

        public byte[] IAm()
        {
            var o = new List<byte> { 0x10, SvcIAm };
            Enc.ObjectId(o, Enc.TagObjectId, false, DeviceData.DeviceType, Dev.Instance);
            Enc.Unsigned(o, OwnMaxApdu);
            Enc.Enumerated(o, 3);                       // segmentation: none
            Enc.Unsigned(o, Dev.VendorId);
            return o.ToArray();
        }

        byte[] Confirmed(byte service, byte invoke, int clientMax, Reader r)
        {
            byte[] apdu;
            try
            {
                switch (service)
                {
                    case SvcReadProperty: apdu = ReadProperty(invoke, r); break;
                    case SvcReadPropertyMultiple: apdu = ReadPropertyMultiple(invoke, r); break;
                    case SvcWriteProperty: apdu = WriteProperty(invoke, r); break;
                    // Only ReadProperty, ReadPropertyMultiple and WriteProperty are carried out
                    // here. Every other confirmed service gets a Reject with unrecognized-service,
                    // whereas a device offering that service would carry it out.
                    default:
                        Log(Dev.Name + ": service " + service + " -> Reject");
                        return new byte[] { 0x60, invoke, RejectUnrecognizedService };
                }
            }
            catch (BadRequest e)
            {
                Log(Dev.Name + ": bad request (" + e.Message + ") -> Reject");
                return new byte[] { 0x60, invoke, e.Reason };
            }
            catch (AbortReply e)
            {
                Log(Dev.Name + ": -> Abort " + e.Reason);
                return new byte[] { 0x71, invoke, e.Reason };
            }
            // A reply longer than the smaller of the client's limit and 1476 is aborted, never
            // sent in segments, which fits the no-segmentation the I-Am announces. For example, a
            // client whose max-APDU code is 3 gets 480, so a 600-byte reply turns into an Abort.
            if (apdu.Length > Math.Min(clientMax, OwnMaxApdu))
            {
                Log(Dev.Name + ": reply of " + apdu.Length + " bytes does not fit -> Abort");
                return new byte[] { 0x71, invoke, AbortSegmentationNotSupported };
            }
            return apdu;
        }

        static byte[] ErrorPdu(byte invoke, byte service, Err e)
        {
            var o = new List<byte> { 0x50, invoke, service };
            Enc.Enumerated(o, e.Class);
            Enc.Enumerated(o, e.Code);
            return o.ToArray();
        }

        static string Idx(uint? index) { return index.HasValue ? "[" + index.Value + "]" : ""; }

        // ---- ReadProperty (15.5) ----

        byte[] ReadProperty(byte invoke, Reader r)
        {
            r.ContextObjectId(0, out int type, out uint inst);
            uint pid = r.ContextUnsigned(1);
            uint? index = null;
            if (r.NextIsContext(2))
                index = r.ContextUnsigned(2);
            string what = Dev.Name + ": RP " + type + ":" + inst + " " + pid + Idx(index);

            BacObject obj = Dev.Find(type, inst);
            var values = new List<byte>();
            Err err = obj == null ? new Err(ClassObject, CodeUnknownObject) : Read(obj, pid, index, values);
            if (err != null)
            {
                Log(what + " -> " + err);
                return ErrorPdu(invoke, SvcReadProperty, err);
            }
            Log(what + " -> ok");
            var o = new List<byte> { 0x30, invoke, SvcReadProperty };
            Enc.ObjectId(o, 0, true, obj.Type, obj.Instance);
            Enc.Unsigned(o, 1, true, pid);
            if (index.HasValue)
                Enc.Unsigned(o, 2, true, index.Value);
            Enc.Open(o, 3);
            o.AddRange(values);
            Enc.Close(o, 3);
            return o.ToArray();
        }

        List<byte[]> Elements(BacObject obj, Prop p)
        {
            if (p.Kind == PropKind.Array)
                return p.Elements;
            if (p.Kind == PropKind.Table)
                return new List<byte[]>(p.Table.Values);
            var list = new List<byte[]>();             // ObjectList: this file's objects
            foreach (BacObject o in Dev.Objects)
                list.Add(Enc.ToArray(w => Enc.ObjectId(w, Enc.TagObjectId, false, o.Type, o.Instance)));
            return list;
        }

        /// <summary>Appends the value(s) of one property, or gives the error for it.</summary>
        Err Read(BacObject obj, uint pid, uint? index, List<byte> o)
        {
            if (pid == DeviceData.PropObjectIdentifier || pid == DeviceData.PropObjectType)
            {
                if (index.HasValue)
                    return new Err(ClassProperty, CodeNotAnArray);
                if (pid == DeviceData.PropObjectIdentifier)
                    Enc.ObjectId(o, Enc.TagObjectId, false, obj.Type, obj.Instance);
                else
                    Enc.Enumerated(o, (uint)obj.Type);
                return null;
            }
            Prop p = obj.Find(pid);
            if (p == null)
                return new Err(ClassProperty, CodeUnknownProperty);
            if (p.Kind == PropKind.Scalar)
            {
                if (index.HasValue)
                    return new Err(ClassProperty, CodeNotAnArray);
                o.AddRange(p.Value);
                return null;
            }
            if (p.Kind == PropKind.Table && index.HasValue)
            {
                if (!p.Table.TryGetValue(index.Value, out byte[] v))
                    return new Err(ClassProperty, CodeInvalidArrayIndex);
                o.AddRange(v);
                return null;
            }
            List<byte[]> elements = Elements(obj, p);
            if (index.HasValue)
            {
                if (index.Value == 0)
                    Enc.Unsigned(o, (uint)elements.Count);
                else if (index.Value <= elements.Count)
                    o.AddRange(elements[(int)index.Value - 1]);
                else
                    return new Err(ClassProperty, CodeInvalidArrayIndex);
                return null;
            }
            // For a device-object property listed in NoWholeArray, a read of the whole array
            // aborts whatever its real size. A BACnet device aborts only when the reply cannot
            // fit, and would send a short list. Reads by index, including index 0 for the count,
            // still answer normally.
            if (obj == Dev.Device && Dev.NoWholeArray.Contains(pid))
                throw new AbortReply(AbortSegmentationNotSupported);   // as a list too long for one reply
            foreach (byte[] e in elements)
                o.AddRange(e);
            return null;
        }

        // ---- ReadPropertyMultiple (15.7) ----

        byte[] ReadPropertyMultiple(byte invoke, Reader r)
        {
            var o = new List<byte> { 0x30, invoke, SvcReadPropertyMultiple };
            bool anyObject = false;
            do
            {
                r.ContextObjectId(0, out int type, out uint inst);
                var refs = new List<KeyValuePair<uint, uint?>>();
                r.Opening(1);
                while (!r.NextIsClosing(1))
                {
                    uint pid = r.ContextUnsigned(0);
                    uint? index = null;
                    if (r.NextIsContext(1))
                        index = r.ContextUnsigned(1);
                    refs.Add(new KeyValuePair<uint, uint?>(pid, index));
                }
                r.Closing(1);

                BacObject obj = Dev.Find(type, inst);
                anyObject |= obj != null;
                Enc.ObjectId(o, 0, true, type, inst);
                Enc.Open(o, 1);
                var shown = new List<string>();
                foreach (var rf in refs)
                {
                    var ids = new List<uint>();
                    bool special = obj != null && (rf.Key == PropAll || rf.Key == PropOptional || rf.Key == PropRequired);
                    if (special)
                    {
                        if (rf.Key != PropOptional)
                        {
                            ids.Add(DeviceData.PropObjectIdentifier);
                            ids.Add(DeviceData.PropObjectType);
                        }
                        foreach (Prop p in obj.Props)
                            if (rf.Key == PropAll || (p.Optional == (rf.Key == PropOptional)))
                                ids.Add(p.Id);
                    }
                    else
                        ids.Add(rf.Key);
                    foreach (uint pid in ids)
                    {
                        uint? index = special ? null : rf.Value;
                        Enc.Unsigned(o, 2, true, pid);
                        if (index.HasValue)
                            Enc.Unsigned(o, 3, true, index.Value);
                        var values = new List<byte>();
                        Err err = obj == null ? new Err(ClassObject, CodeUnknownObject) : Read(obj, pid, index, values);
                        if (err == null)
                        {
                            Enc.Open(o, 4);
                            o.AddRange(values);
                            Enc.Close(o, 4);
                        }
                        else
                        {
                            Enc.Open(o, 5);
                            Enc.Enumerated(o, err.Class);
                            Enc.Enumerated(o, err.Code);
                            Enc.Close(o, 5);
                        }
                        shown.Add(pid + Idx(index) + (err == null ? "" : "(" + err + ")"));
                    }
                }
                Enc.Close(o, 1);
                Log(Dev.Name + ": RPM " + type + ":" + inst + " [" + string.Join(" ", refs.ConvertAll(x => x.Key + Idx(x.Value))) + "] -> " + string.Join(" ", shown));
            } while (!r.AtEnd);
            if (!anyObject)
                return ErrorPdu(invoke, SvcReadPropertyMultiple, new Err(ClassObject, CodeUnknownObject));
            return o.ToArray();
        }

        // ---- WriteProperty (15.9) ----

        byte[] WriteProperty(byte invoke, Reader r)
        {
            r.ContextObjectId(0, out int type, out uint inst);
            uint pid = r.ContextUnsigned(1);
            uint? index = null;
            if (r.NextIsContext(2))
                index = r.ContextUnsigned(2);
            var values = new List<byte[]>();
            r.Opening(3);
            while (!r.NextIsClosing(3))
                values.Add(r.ApplicationValue());
            r.Closing(3);
            uint? priority = null;
            if (r.NextIsContext(4))
                priority = r.ContextUnsigned(4);

            string what = Dev.Name + ": WP " + type + ":" + inst + " " + pid + Idx(index) + " = " +
                string.Join(" ", values.ConvertAll(Enc.Show)) + (priority.HasValue ? " @" + priority.Value : "");
            BacObject obj = Dev.Find(type, inst);
            Err err = obj == null ? new Err(ClassObject, CodeUnknownObject) : Write(obj, pid, index, values, priority);
            if (err != null)
            {
                Log(what + " -> " + err);
                return ErrorPdu(invoke, SvcWriteProperty, err);
            }
            Log(what + " -> ok");
            return new byte[] { 0x20, invoke, SvcWriteProperty };
        }

        static bool SameType(byte[] now, byte[] value)
        {
            return Enc.AppTag(now) == Enc.TagNull || Enc.AppTag(now) == Enc.AppTag(value);
        }

        Err Write(BacObject obj, uint pid, uint? index, List<byte[]> values, uint? priority)
        {
            if (pid == DeviceData.PropObjectIdentifier && obj.Type == DeviceData.DeviceType && !index.HasValue)
            {
                if (values.Count != 1 || Enc.AppTag(values[0]) != Enc.TagObjectId)
                    return new Err(ClassProperty, CodeInvalidDataType);
                uint id = Reader.Number(values[0], 1, 4);
                if ((id >> 22) != DeviceData.DeviceType || (id & 0x3FFFFF) == 0x3FFFFF)
                    return new Err(ClassProperty, CodeValueOutOfRange);
                obj.Instance = id & 0x3FFFFF;           // the I-Am now gives the new instance
                return null;
            }
            if (pid == DeviceData.PropObjectIdentifier || pid == DeviceData.PropObjectType)
                return new Err(ClassProperty, CodeWriteAccessDenied);
            Prop p = obj.Find(pid);
            if (p == null)
                return new Err(ClassProperty, CodeUnknownProperty);
            if (pid == DeviceData.PropPriorityArray || p.Kind == PropKind.ObjectList || p.Kind == PropKind.Table)
                return new Err(ClassProperty, CodeWriteAccessDenied);
            if (p.Kind == PropKind.Array)
            {
                if (!index.HasValue)
                {
                    p.Elements = values;
                    return null;
                }
                if (index.Value == 0)
                    return new Err(ClassProperty, CodeWriteAccessDenied);
                if (index.Value > p.Elements.Count)
                    return new Err(ClassProperty, CodeInvalidArrayIndex);
                if (values.Count != 1 || !SameType(p.Elements[(int)index.Value - 1], values[0]))
                    return new Err(ClassProperty, CodeInvalidDataType);
                p.Elements[(int)index.Value - 1] = values[0];
                return null;
            }
            if (index.HasValue)
                return new Err(ClassProperty, CodeNotAnArray);
            if (values.Count != 1)
                return new Err(ClassProperty, CodeInvalidDataType);
            byte[] v = values[0];

            Prop pa = obj.Find(DeviceData.PropPriorityArray);
            if (pid == DeviceData.PropPresentValue && pa != null)
            {
                uint pri = priority ?? 16;
                if (pri < 1 || pri > 16)
                    return new Err(ClassServices, CodeValueOutOfRange);
                Prop rd = obj.Find(DeviceData.PropRelinquishDefault);
                if (Enc.AppTag(v) != Enc.TagNull && !SameType(rd != null ? rd.Value : p.Value, v))
                    return new Err(ClassProperty, CodeInvalidDataType);
                pa.Elements[(int)pri - 1] = v;          // NULL relinquishes the slot
                DeviceData.Command(obj);
                return null;
            }
            if (!p.AnyType && (Enc.AppTag(v) == Enc.TagNull || !SameType(p.Value, v)))
                return new Err(ClassProperty, CodeInvalidDataType);
            p.Value = v;
            return null;
        }
    }
}
