using System.Collections.Generic;

namespace Beldeno.PcPosLibrary
{
    public class BTLV
    {
        public List<BTLV> children = new List<BTLV>();

        public string Tag = "";
        public string Value = "";
        private string Data = "";

        public void AddEntry(string Tag, string Value)
        {
            // A null value is skipped entirely, so it reaches neither the encoded string nor the
            // children.
            if (Value == null) return;
            // Encodes a 2-character space-padded tag, a 3-digit zero-padded length, then the
            // value; tag "A" with value "12345" becomes " A00512345".
            Data = Data + Tag.PadLeft(2,' ') + Value.Length.ToString().PadLeft(3,'0') + Value;
            children.Add(new BTLV { Tag = Tag, Value = Value });
        }

        public BTLV Open(string d)
        {
            while (d.Length != 0)
            {
                BTLV B = new BTLV();
                B.Tag = d.Substring(0, 2);
                int L = int.Parse(d.Substring(2, 3));
                // A zero length leaves Value as the empty string.
                if (L > 0) B.Value = d.Substring(5, L);
                // Drops the consumed entry; a truncated remainder makes Substring throw.
                d = d.Substring(5 + L, d.Length - 5-L);
                children.Add(B);
            }
            return this;
        }
        public string Print(string indent)
        {
            string r = "";
            // A parent prints only its children, each indented by a further "--".
            if (children.Count == 0) return indent + "TAG: [" + Tag + "] Value: [" + Value + "]";
            else
            {
                foreach (BTLV X in children)
                {
                    r = r + X.Print(indent + "--") + "\r\n";
                }
            }
            return r;
        }
        public override string ToString()
        {
            // Holds only entries added through AddEntry, not ones parsed by Open.
            return Data;
        }
    }
}
