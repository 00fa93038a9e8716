namespace SeltaVel.Core.FileSystem
{
    /// <summary>
    /// The path of a folder; ToString gives the path.
    /// </summary>
    public class FolderPath
    {
        private readonly string _path;

        public FolderPath(string path)
        {
            _path = path;
        }

        public override string ToString() => _path;
    }
}
