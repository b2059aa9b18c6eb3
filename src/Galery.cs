/*
 * Holds one file reference and an integer rating as plain read-write properties, with no checks on
 * either value.
 */
using System.IO;

namespace WpfApplication3
{
    class Galery
    {
        private FileInfo path;
        private int _rating;

        public FileInfo Path
        {
            get { return path; }
            set { path = value; }
        }

        public int Rating
        {
            get { return _rating; }
            set { _rating = value; }
        }
    }
}
