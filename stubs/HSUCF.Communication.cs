// Stand-in for the host framework's HSUCF.Communication (not part of the plug-in): packers that
// keep their rows of named fields in memory instead of encoding them for the wire.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace HSUCF.Communication
{
    public interface IT2Packer
    {
        void AddField(string name, int type, object value);
        void AddField(string name, int type, int width, object value);
    }

    public interface IT2UnPacker
    {
        int RowCount { get; }
        void Next();
        int GetInt(string name);
        string GetStr(string name);
        double GetDouble(string name);
        char GetChar(string name);
    }

    public class T2Message : IT2Packer, IT2UnPacker
    {
        private int mRow;

        public T2Message()
        {
            Rows = new List<Dictionary<string, object>> { new Dictionary<string, object>() };
        }

        public T2Message(List<Dictionary<string, object>> rows)
        {
            Rows = rows;
        }

        public List<Dictionary<string, object>> Rows { get; private set; }

        public int RowCount
        {
            get { return Rows.Count; }
        }

        // The type and width describe the field on the wire; a row in memory keeps the value.
        public void AddField(string name, int type, object value)
        {
            Rows[Rows.Count - 1][name] = value;
        }

        public void AddField(string name, int type, int width, object value)
        {
            AddField(name, type, value);
        }

        public void Next()
        {
            mRow++;
        }

        public int GetInt(string name)
        {
            return Convert.ToInt32(Rows[mRow][name], CultureInfo.InvariantCulture);
        }

        public string GetStr(string name)
        {
            return Convert.ToString(Rows[mRow][name], CultureInfo.InvariantCulture);
        }

        public double GetDouble(string name)
        {
            return Convert.ToDouble(Rows[mRow][name], CultureInfo.InvariantCulture);
        }

        public char GetChar(string name)
        {
            return Convert.ToChar(Rows[mRow][name], CultureInfo.InvariantCulture);
        }
    }
}
