using System;
using System.Collections.Generic;
using System.IO;

namespace EVTAVIA
{
    public partial class Base
    {
        /// <summary>
        /// The pictures of an item: each file of <paramref name="folder"/> whose name (without extension) is the item code
        /// or starts with it and '_', as its name and its content in base64.
        /// </summary>
        public List<Dictionary<string, string>> GetPassData(string folder, string itemCode, string empNo)
        {
            List<Dictionary<string, string>> pictures = new List<Dictionary<string, string>>();
            if (string.IsNullOrEmpty(itemCode) || !Directory.Exists(folder)) return pictures;
            foreach (string file in Directory.GetFiles(folder))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (name == itemCode || name.StartsWith(itemCode + "_", StringComparison.Ordinal))
                {
                    pictures.Add(new Dictionary<string, string> { { "name", Path.GetFileName(file) }, { "data", Convert.ToBase64String(File.ReadAllBytes(file)) } });
                }
            }
            return pictures;
        }
    }
}
