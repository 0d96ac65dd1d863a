// Stand-in for the 2D grid file builder of DHI's MIKE Zero SDK: collects the header of a new grid
// file, creates it, and hands the open file on through GetFile().
namespace DHI.Generic.MikeZero.DFS.dfs123
{
    public class Dfs2Builder
    {
        private readonly Dfs2File _file = new Dfs2File();

        public static Dfs2Builder Create(string title, string applicationTitle)
        {
            Dfs2Builder builder = new Dfs2Builder();
            builder._file.Title = title;
            builder._file.ApplicationTitle = applicationTitle;
            return builder;
        }

        public void SetGrid(string projection, double x0, double y0, double orientation, int nX, int nY, float dX, float dY)
        {
            _file.Projection = projection;
            _file.X0 = x0;
            _file.Y0 = y0;
            _file.Orientation = orientation;
            _file.XCount = nX;
            _file.YCount = nY;
            _file.Dx = dX;
            _file.Dy = dY;
        }

        public void SetDeleteValue(float deleteValue)
        {
            _file.DeleteValue = deleteValue;
        }

        public void SetNumberOfTimeSteps(int nT)
        {
            _file.NumberOfTimeSteps = nT;
        }

        public void AddItem(string name, EumQuantity quantity)
        {
            _file.Items.Add(new DfsItemInfo { Name = name, Quantity = quantity });
        }

        public void CreateFile(string fileName)
        {
            _file.Create(fileName);
        }

        public Dfs2File GetFile()
        {
            return _file;
        }
    }
}
