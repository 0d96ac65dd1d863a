using System;
using System.IO;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero.DFS.dfs123;

namespace EvnoMex
{
    /// <summary>
    /// A dfs2 grid file: its header, its item lists, and the values of one item at one time step.
    /// </summary>
    public class DFS2_2016r
    {
        public string FileName;
        public string FilePath;
        public bool OkHeader;
        public string ProjName = "";
        public ProjectionType projectionType;
        // Origin: lower-left corner of the first cell. Rotation in degrees.
        public double Easting;
        public double Northing;
        public double Rotation;
        public int nX, nY;
        public float dX, dY;
        public float NoDataValue;
        public int nT, kT;
        // Dynamic items nI and static items nIs; kI is the item ReadMatrix and WriteMatrix use.
        public int nI, nIs, kI;
        public string[] NameI = new string[0];
        public EumQuantity[] QuantityI = new EumQuantity[0];
        public string[] ListI = new string[0];
        public string[] ListIs = new string[0];
        public float[,] Values;
        public Dfs2Builder Builder;
        public Dfs2File Dfs2File;

        /// <summary>
        /// Reads the header of FilePath/FileName. okLists builds the item lists; okKeepOpen keeps
        /// the file open for ReadMatrix. A file that can't be read leaves OkHeader false.
        /// </summary>
        public void ReadHeader(bool okLists = true, bool okKeepOpen = true)
        {
            Close();
            OkHeader = false;
            try
            {
                Dfs2File = Dfs2File.Open(Path.Combine(FilePath, FileName));
                ProjName = Dfs2File.Projection;
                projectionType = Dfs2File.ProjectionType;
                Easting = Dfs2File.X0;
                Northing = Dfs2File.Y0;
                Rotation = Dfs2File.Orientation;
                nX = Dfs2File.XCount;
                nY = Dfs2File.YCount;
                dX = Dfs2File.Dx;
                dY = Dfs2File.Dy;
                NoDataValue = Dfs2File.DeleteValue;
                nT = Dfs2File.NumberOfTimeSteps;
                kT = 0;
                // This layout holds no static items.
                nI = Dfs2File.Items.Count;
                nIs = 0;
                kI = 0;
                NameI = new string[nI];
                QuantityI = new EumQuantity[nI];
                for (int i = 0; i < nI; i++)
                {
                    NameI[i] = Dfs2File.Items[i].Name;
                    QuantityI[i] = Dfs2File.Items[i].Quantity;
                }
                if (okLists)
                {
                    ListI = (string[])NameI.Clone();
                    ListIs = new string[0];
                }
                OkHeader = true;
            }
            catch
            {
                OkHeader = false;
            }
            if (!okKeepOpen || !OkHeader) Close();
        }

        /// <summary>
        /// Reads item kI at time step kT into Values.
        /// </summary>
        public void ReadMatrix()
        {
            float[] data = Dfs2File.ReadItemTimeStep(kI, kT);
            Values = new float[nY, nX];
            Buffer.BlockCopy(data, 0, Values, 0, data.Length * sizeof(float));
        }

        /// <summary>
        /// Writes Values as item kI at time step kT. Without full functionality every cell with a
        /// row or column index of nMaxFree or more is written as NoDataValue.
        /// </summary>
        public void WriteMatrix(bool okFullFunctionality, int nMaxFree)
        {
            float[] data = new float[nX * nY];
            for (int j = 0; j < nY; j++)
            {
                for (int k = 0; k < nX; k++)
                {
                    data[j * nX + k] = (okFullFunctionality || (j < nMaxFree && k < nMaxFree)) ? Values[j, k] : NoDataValue;
                }
            }
            Dfs2File.WriteItemTimeStep(kI, kT, data);
        }

        /// <summary>
        /// A copy of the header with arrays of its own and no open file.
        /// </summary>
        public DFS2_2016r Clone()
        {
            DFS2_2016r copy = (DFS2_2016r)MemberwiseClone();
            copy.NameI = (string[])NameI.Clone();
            copy.QuantityI = (EumQuantity[])QuantityI.Clone();
            copy.ListI = (string[])ListI.Clone();
            copy.ListIs = (string[])ListIs.Clone();
            copy.Values = Values == null ? null : (float[,])Values.Clone();
            copy.Builder = null;
            copy.Dfs2File = null;
            return copy;
        }

        /// <summary>
        /// Creates FilePath/FileName with the items NameI and QuantityI [0..nI), nT time steps and
        /// this grid, projection and delete value. The builder hands on the open file.
        /// </summary>
        public bool CreateEmptyFile(string title, string appTitle)
        {
            try
            {
                Builder = Dfs2Builder.Create(title, appTitle);
                Builder.SetGrid(ProjName, Easting, Northing, Rotation, nX, nY, dX, dY);
                Builder.SetDeleteValue(NoDataValue);
                Builder.SetNumberOfTimeSteps(nT);
                for (int i = 0; i < nI; i++)
                {
                    Builder.AddItem(NameI[i], QuantityI[i]);
                }
                Builder.CreateFile(Path.Combine(FilePath, FileName));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Close()
        {
            if (Dfs2File != null) Dfs2File.Close();
            Dfs2File = null;
        }
    }
}
