// Stand-in for the 2D grid file of DHI's MIKE Zero SDK, which no registry serves here. It keeps its
// own plain binary layout, not the real dfs2 format:
//   the marker "DFS2", title, application title and projection string; origin x and y (lower-left
//   corner of the first cell) and rotation in degrees; cell counts nX and nY; cell sizes dX and dY;
//   delete value; number of time steps; number of items, then each item's name, item type and
//   unit; then for each time step the float values of each item in item order, x running fastest.
using System.Collections.Generic;
using System.IO;

namespace DHI.Generic.MikeZero.DFS.dfs123
{
    public class DfsItemInfo
    {
        public string Name;
        public EumQuantity Quantity;
    }

    public class Dfs2File
    {
        public string Title = "", ApplicationTitle = "", Projection = "";
        public double X0, Y0, Orientation;
        public int XCount, YCount, NumberOfTimeSteps;
        public float Dx, Dy, DeleteValue;
        public List<DfsItemInfo> Items = new List<DfsItemInfo>();
        private FileStream _stream;
        private long _dataStart;

        public ProjectionType ProjectionType
        {
            get { return Projection.Length == 0 ? ProjectionType.Undefined : ProjectionType.Projection; }
        }

        public static Dfs2File Open(string fileName)
        {
            Dfs2File file = new Dfs2File();
            file._stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                BinaryReader reader = new BinaryReader(file._stream);
                if (reader.ReadString() != "DFS2") throw new InvalidDataException("Not a dfs2 file: " + fileName);
                file.Title = reader.ReadString();
                file.ApplicationTitle = reader.ReadString();
                file.Projection = reader.ReadString();
                file.X0 = reader.ReadDouble();
                file.Y0 = reader.ReadDouble();
                file.Orientation = reader.ReadDouble();
                file.XCount = reader.ReadInt32();
                file.YCount = reader.ReadInt32();
                file.Dx = reader.ReadSingle();
                file.Dy = reader.ReadSingle();
                file.DeleteValue = reader.ReadSingle();
                file.NumberOfTimeSteps = reader.ReadInt32();
                int nItems = reader.ReadInt32();
                for (int i = 0; i < nItems; i++)
                {
                    string name = reader.ReadString();
                    file.Items.Add(new DfsItemInfo { Name = name, Quantity = new EumQuantity(reader.ReadInt32(), reader.ReadString()) });
                }
                file._dataStart = file._stream.Position;
            }
            catch
            {
                file.Close();
                throw;
            }
            return file;
        }

        // Called by Dfs2Builder: writes the header and keeps the file open for the values.
        internal void Create(string fileName)
        {
            _stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
            BinaryWriter writer = new BinaryWriter(_stream);
            writer.Write("DFS2");
            writer.Write(Title);
            writer.Write(ApplicationTitle);
            writer.Write(Projection);
            writer.Write(X0);
            writer.Write(Y0);
            writer.Write(Orientation);
            writer.Write(XCount);
            writer.Write(YCount);
            writer.Write(Dx);
            writer.Write(Dy);
            writer.Write(DeleteValue);
            writer.Write(NumberOfTimeSteps);
            writer.Write(Items.Count);
            foreach (DfsItemInfo item in Items)
            {
                writer.Write(item.Name);
                writer.Write(item.Quantity.Item);
                writer.Write(item.Quantity.Unit);
            }
            writer.Flush();
            _dataStart = _stream.Position;
        }

        public float[] ReadItemTimeStep(int item, int timeStep)
        {
            byte[] bytes = new byte[ItemBytes];
            _stream.Position = Offset(item, timeStep);
            if (_stream.Read(bytes, 0, bytes.Length) != bytes.Length) throw new EndOfStreamException("Item " + item + " of time step " + timeStep + " is missing.");
            float[] data = new float[XCount * YCount];
            System.Buffer.BlockCopy(bytes, 0, data, 0, bytes.Length);
            return data;
        }

        public void WriteItemTimeStep(int item, int timeStep, float[] data)
        {
            byte[] bytes = new byte[data.Length * sizeof(float)];
            System.Buffer.BlockCopy(data, 0, bytes, 0, bytes.Length);
            _stream.Position = Offset(item, timeStep);
            _stream.Write(bytes, 0, bytes.Length);
        }

        public void Close()
        {
            if (_stream != null) _stream.Dispose();
            _stream = null;
        }

        private long ItemBytes
        {
            get { return (long)XCount * YCount * sizeof(float); }
        }

        private long Offset(int item, int timeStep)
        {
            return _dataStart + ((long)timeStep * Items.Count + item) * ItemBytes;
        }
    }
}
