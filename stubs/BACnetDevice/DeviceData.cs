// Stand-in for a BACnet device: its objects and properties, loaded from a stubs/devices/*.txt file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BacStub
{
    public enum PropKind { Scalar, Array, Table, ObjectList }

    public class Prop
    {
        public uint Id;
        public bool Optional;
        public bool AnyType;                                      // a write may change the value's type
        public PropKind Kind;
        public byte[] Value;                                      // Scalar
        public List<byte[]> Elements = new List<byte[]>();        // Array
        public SortedDictionary<uint, byte[]> Table = new SortedDictionary<uint, byte[]>();   // Table: PROP[N] lines
    }

    public class BacObject
    {
        public int Type;
        public uint Instance;
        public List<Prop> Props = new List<Prop>();

        public Prop Find(uint id)
        {
            foreach (Prop p in Props)
                if (p.Id == id)
                    return p;
            return null;
        }
    }

    /// <summary>One device: its objects (the device object first) and its options.</summary>
    public class DeviceData
    {
        public const int DeviceType = 8;
        public const uint PropObjectIdentifier = 75, PropObjectList = 76, PropObjectType = 79,
            PropPresentValue = 85, PropPriorityArray = 87, PropRelinquishDefault = 104,
            PropVendorIdentifier = 120;

        public string Name;
        public List<BacObject> Objects = new List<BacObject>();
        /// <summary>Array properties of the device object that a read without an index aborts.</summary>
        public HashSet<uint> NoWholeArray = new HashSet<uint>();

        public BacObject Device { get { return Objects[0]; } }
        public uint Instance { get { return Device.Instance; } }

        public uint VendorId { get { return ScalarNumber(Device, PropVendorIdentifier); } }

        /// <summary>
        /// Gives 0 when the device object has no scalar property 120. The standard makes vendor
        /// identifier a required property of every device object, so a real device always has one.
        /// </summary>
        static uint ScalarNumber(BacObject o, uint id)
        {
            Prop p = o.Find(id);
            if (p == null || p.Kind != PropKind.Scalar || p.Value.Length < 2)
                return 0;
            return Reader.Number(p.Value, 1, p.Value[0] & 0x07);
        }

        public BacObject Find(int type, uint instance)
        {
            if (type == DeviceType && instance == 0x3FFFFF)         // the "this device" wildcard
                return Device;
            foreach (BacObject o in Objects)
                if (o.Type == type && o.Instance == instance)
                    return o;
            return null;
        }

        /// <summary>Sets the present value from the priority array, or the relinquish default.</summary>
        public static void Command(BacObject o)
        {
            Prop pa = o.Find(PropPriorityArray), pv = o.Find(PropPresentValue), rd = o.Find(PropRelinquishDefault);
            if (pa == null || pv == null)
                return;
            foreach (byte[] slot in pa.Elements)
                if (Enc.AppTag(slot) != Enc.TagNull)
                {
                    pv.Value = slot;
                    return;
                }
            if (rd != null)
                pv.Value = rd.Value;
        }

        public static DeviceData Load(string path)
        {
            var d = new DeviceData { Name = Path.GetFileNameWithoutExtension(path) };
            BacObject cur = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                try
                {
                    List<string> w = Words(line);
                    if (w[0] == "no-whole-array")
                    {
                        d.NoWholeArray.Add(uint.Parse(w[1]));
                        continue;
                    }
                    if (w[0] == "object")
                    {
                        cur = new BacObject { Type = int.Parse(w[1]), Instance = uint.Parse(w[2]) };
                        if (d.Objects.Count == 0 && cur.Type != DeviceType)
                            throw new FormatException("the first object must be the device (type 8)");
                        d.Objects.Add(cur);
                        continue;
                    }
                    if (cur == null)
                        throw new FormatException("property before any object");
                    AddProp(cur, w);
                }
                catch (Exception e)
                {
                    throw new FormatException(path + ":" + lineNo + ": " + e.Message);
                }
            }
            if (d.Objects.Count == 0)
                throw new FormatException(path + ": no device object");
            foreach (BacObject o in d.Objects)
                Command(o);
            return d;
        }

        static void AddProp(BacObject obj, List<string> w)
        {
            string head = w[0];
            int i = 1;
            uint? index = null;
            int br = head.IndexOf('[');
            if (br > 0)
            {
                index = uint.Parse(head.Substring(br + 1, head.Length - br - 2));
                head = head.Substring(0, br);
            }
            uint id = uint.Parse(head);
            if (id == PropObjectIdentifier || id == PropObjectType)
                throw new FormatException("75 and 79 come from the object line");
            Prop p = obj.Find(id);
            if (p == null)
            {
                p = new Prop { Id = id };
                obj.Props.Add(p);
            }
            if (i < w.Count && w[i] == "opt")
            {
                p.Optional = true;
                i++;
            }
            if (i < w.Count && w[i] == "any")
            {
                p.AnyType = true;
                i++;
            }
            if (index.HasValue)
            {
                p.Kind = PropKind.Table;
                p.Table[index.Value] = Enc.Parse(w[i]);
                return;
            }
            if (w[i] == "auto")
            {
                if (id != PropObjectList)
                    throw new FormatException("only 76 can be auto");
                p.Kind = PropKind.ObjectList;
                return;
            }
            if (w[i] == "array")
            {
                p.Kind = PropKind.Array;
                for (i++; i < w.Count; i++)
                {
                    string t = w[i];
                    int star = t.IndexOf('*');
                    int n = 1;
                    if (star > 0 && !t.StartsWith("s:"))
                    {
                        n = int.Parse(t.Substring(0, star));
                        t = t.Substring(star + 1);
                    }
                    for (int k = 0; k < n; k++)
                        p.Elements.Add(Enc.Parse(t));
                }
                return;
            }
            p.Kind = PropKind.Scalar;
            p.Value = Enc.Parse(w[i]);
            if (i + 1 != w.Count)
                throw new FormatException("one value expected (quote strings with spaces)");
        }

        /// <summary>Splits on blanks; s:"..." stays one word.</summary>
        static List<string> Words(string line)
        {
            var r = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false;
            foreach (char c in line)
            {
                if (c == '"')
                    quoted = !quoted;
                if (!quoted && char.IsWhiteSpace(c))
                {
                    if (sb.Length > 0)
                        r.Add(sb.ToString());
                    sb.Clear();
                }
                else
                    sb.Append(c);
            }
            if (sb.Length > 0)
                r.Add(sb.ToString());
            return r;
        }
    }
}
