/*
 * Keeps a list of file names whose order survives refreshes: MakeOrder leaves known names in
 * place, appends new ones and drops vanished ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WindowsFormsApp1
{
    class OrderedFileList
    {
        private List<string> _list = new List<string>();
        /// <summary>
        /// For _list [a,b,c] and input [c,d,a], d is appended and the unmarked b is removed, giving
        /// [a,c,d].
        /// </summary>
        internal void MakeOrder(List<string> fileNames)
        {
            bool[] isExists = new bool[_list.Count];

            foreach (var file in fileNames)
            {
                var index = _list.FindIndex(text => text == file);
                if (index == -1)
                {
                    _list.Add(file);
                }
                else if (index < isExists.Length)
                {
                    isExists[index] = true;
                }
            }

            // Walks backwards so each RemoveAt leaves the indexes still to check unchanged.
            for (var i = isExists.Length - 1; i >= 0; i--)
            {
                if (!isExists[i])
                {
                    _list.RemoveAt(i);
                }
            }
        }

        public List<string> getFiles()
        {
            return _list;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();

            foreach (var f in _list)
            {
                builder.Append(f + ", ");
            }
            return builder.ToString();
        }
    }
}
