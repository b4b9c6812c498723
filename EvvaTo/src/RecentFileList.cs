/*
 * Keeps a most-recently-used list of file names and stores it as numbered values under an MRU key
 * in the application's per-user registry data. Load must run first because it creates the list,
 * and it also reads a Max setting. Insert and Remove change the list and then call Save, which
 * rewrites every numbered value.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;

namespace EvvaTo
{
    public class RecentFileList
    {
        private List<string> items;
        private int maxItems = 5;

        public List<string> Items
        {
            get { return this.items; }
        }

        public int MaxItems
        {
            get { return this.maxItems; }
            set { this.maxItems = value; }
        }

        /// <summary>
        /// load MRU from the registry
        /// </summary>
        public void Load()
        {
            this.items = new List<string>();
            RegistryKey rk = Application.UserAppDataRegistry.OpenSubKey("MRU");
            if (rk != null)
            {
                RegistryKey rkSettings = rk.OpenSubKey("Settings");
                if (rkSettings != null)
                {
                    // Max must be stored as a DWORD; if the value is missing, GetValue returns
                    // null and the unboxing cast throws.
                    this.MaxItems = (int)rkSettings.GetValue("Max");
                    rkSettings.Close();
                }

                string[] values = rk.GetValueNames();
                // Names "0", "1"… come back in any order from some registries; list order is theirs.
                Array.Sort(values, (a, b) => int.Parse(a).CompareTo(int.Parse(b)));
                foreach (string v in values)
                {
                    this.Items.Add(rk.GetValue(v).ToString());
                }

                rk.Close();
            }

            // Trims the list to MaxItems - 1 entries, so with Max 5 a stored list of 6 keeps its
            // first 4.
            while (this.Items.Count > this.MaxItems - 1)
                this.Items.RemoveAt(this.Items.Count - 1);
        }

        /// <summary>
        /// save MRU to the registry
        /// </summary>
        public void Save()
        {
            RegistryKey rk = Application.UserAppDataRegistry.OpenSubKey("MRU", true);
            if (rk != null)
            {
                // Every name is removed before rewriting so no names from a longer earlier list
                // are left behind; the Settings subkey stays.
                foreach (string v in rk.GetValueNames())
                    rk.DeleteValue(v);
                rk.Close();
            }

            // CreateSubKey opens the key if it already exists; values are named by list position,
            // so Load's numeric sort brings back the same order.
            rk = Application.UserAppDataRegistry.CreateSubKey("MRU");

            int i = 0;
            foreach (string s in this.Items)
            {
                rk.SetValue(i.ToString(), s);
                ++i;
            }

            rk.Close();
        }

        public void Insert(string fileName)
        {
            // Trimming before adding keeps the list at most MaxItems long: with MaxItems 5 and 5
            // entries, one entry is dropped and the new name brings the count back to 5.
            while (this.Items.Count > this.MaxItems - 1)
                this.Items.RemoveAt(this.Items.Count - 1);

            // Matching is exact and case-sensitive; a name already in the list moves to the front
            // instead of appearing twice.
            if (this.Items.Contains(fileName))
            {
                this.Items.Remove(fileName);
                this.Items.Insert(0, fileName);
            }
            else
            {
                this.Items.Insert(0, fileName);
            }

            this.Save();
        }

        public void Remove(string fileName)
        {
            this.Items.Remove(fileName);
            this.Save();
        }
    }
}
