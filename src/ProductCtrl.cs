/*
 * Loads a product-to-chipset cross-reference from ProductsDef.txt beside the executing assembly
 * and answers lookups on it. The constructor first writes the embedded resource of the same name
 * to that folder when the file is absent. It then reads each line as a product,chipset pair into
 * one list kept in file order, and every query method scans that list linearly. Chipset names are
 * sorted into vendor families by case-insensitive prefix match, and each family maps to a file
 * key: SiRFstar 4e and 5e B01/B02 to JF2, Teseo 2 and 3 to SL869, MT3333 and MT3337 to SL869-V2.
 * Product names are matched exactly and case-sensitively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PriraLor
{
    public class ProductCtrl
    {
        /// <summary>
        /// Vendor families tested by IsChipFamilyModule; CHS_NONE matches no chipset.
        /// </summary>
        private enum CHIPSET_VENDOR
        {
            CHS_NONE = 0,
            CHS_SIRF,
            CHS_STM,
            CHS_MTK
        }

        /// <summary>
        /// One entry per accepted line of ProductsDef.txt, in file order. Duplicate products are
        /// kept, and lookups that stop at the first match see only the earliest one.
        /// </summary>
        private List<prodChsInfo> prodChsInfoList;

        public ProductCtrl()
        {
            prodChsInfoList = new List<prodChsInfo>();
            // Runs before the existence check so that a missing file is restored from the embedded
            // resource. If extraction also fails, the check below shows the error and the list
            // stays empty.
            ExtractFile();
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ProductsDef.txt");
            if (!File.Exists(path))
            {
                MessageBox.Show("Product crosss reference file is missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            StreamReader streamReader = new StreamReader(path);
            string text;
            for (text = streamReader.ReadLine(); text != null; text = streamReader.ReadLine())
            {
                string[] array = text.Split(',');
                // Only lines with exactly two comma-separated fields, neither of them empty before
                // trimming, are kept. A third comma, a blank line or a missing chipset drops the
                // line silently. A field of only spaces passes this test and is stored as an empty
                // string after Trim.
                if (array.Length == 2 && !string.IsNullOrEmpty(array[0]) && !string.IsNullOrEmpty(array[1]))
                {
                    prodChsInfo prodChsInfo = new prodChsInfo();
                    prodChsInfo.prodType = array[0].Trim();
                    prodChsInfo.chsType = array[1].Trim();
                    prodChsInfoList.Add(prodChsInfo);
                }
            }
            streamReader.Close();
        }

        private void InitChipsetList()
        {
        }

        /// <summary>
        /// Returns the product names, duplicates included, sorted with the default string comparer.
        /// Returns null rather than an empty array when the list is empty.
        /// </summary>
        public string[] GetModuleList()
        {
            int num = 0;
            string[] array = null;
            if (prodChsInfoList.Count > 0)
            {
                array = new string[prodChsInfoList.Count];
                num = 0;
                if (0 < prodChsInfoList.Count)
                {
                    string prodType;
                    do
                    {
                        prodType = prodChsInfoList[num].prodType;
                        array[num] = prodType;
                        num = num + 1;
                    }
                    while (num < prodChsInfoList.Count);
                }
                Array.Sort(array);
            }
            return array;
        }

        /// <summary>
        /// Returns each distinct chipset name once, in order of first appearance, or null for an
        /// empty list. The scratch array is sized for the worst case where every row is distinct,
        /// and it is seeded with the first row's chipset. For rows (A,X),(B,Y),(C,X), the scan
        /// finds X already present, adds Y at index 1, skips X again, and copies the first two
        /// slots into a two-element result. Comparison is exact and case-sensitive.
        /// </summary>
        public string[] GetChipsetList()
        {
            string[] array = null;
            if (prodChsInfoList.Count > 0)
            {
                string[] chipsets = new string[prodChsInfoList.Count];
                for (int i = 0; i < prodChsInfoList.Count; i++)
                {
                    chipsets[i] = "";
                }
                chipsets[0] = prodChsInfoList[0].chsType;
                int chsCount = 1;
                for (int j = 0; j < prodChsInfoList.Count; j++)
                {
                    string chsType = prodChsInfoList[j].chsType;
                    bool found = false;
                    for (int k = 0; k < chsCount; k++)
                    {
                        if (chsType == chipsets[k])
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        chipsets[chsCount] = chsType;
                        chsCount = chsCount + 1;
                    }
                }
                array = new string[chsCount];
                for (int n = 0; n < chsCount; n++)
                {
                    array[n] = chipsets[n];
                }
            }
            return array;
        }

        /// <summary>
        /// Returns the chipset of the first row whose product equals modType exactly, or null when
        /// no row does.
        /// </summary>
        public string GetChsNamePerModType(string modType)
        {
            string result = null;
            for (int num = 0; num < prodChsInfoList.Count; num++)
            {
                if (modType == prodChsInfoList[num].prodType)
                {
                    result = prodChsInfoList[num].chsType;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null for a null chipset name. Otherwise returns a list, possibly empty, of every
        /// product whose chipset matches exactly, in file order.
        /// </summary>
        public List<string> GetModulesPerChipset(string sChs)
        {
            int num;
            List<string> result = null;
            if (sChs != null)
            {
                result = new List<string>();
                num = 0;
                if (0 < prodChsInfoList.Count)
                {
                    do
                    {
                        if (sChs == prodChsInfoList[num].chsType)
                        {
                            string prodType = prodChsInfoList[num].prodType;
                            result.Add(prodType);
                        }
                        num = num + 1;
                    }
                    while (num < prodChsInfoList.Count);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the file key for the chipset family of sMod, or NON-SPECIFIC when no row maps.
        /// Unlike GetChipsetVendorFileKey, a row for sMod whose chipset is unrecognised does not
        /// end the scan, so a later duplicate row with a known chipset can still supply the key.
        /// </summary>
        public string GetPrimaryModuleName(string sMod)
        {
            string result = "NON-SPECIFIC";
            bool found = false;
            int num = 0;
            string chsType;
            if (0 < prodChsInfoList.Count)
            {
                while (!found)
                {
                    if (sMod == prodChsInfoList[num].prodType)
                    {
                        chsType = prodChsInfoList[num].chsType;
                        if (chsType != null)
                        {
                            if (IsChipFamilyModule(CHIPSET_VENDOR.CHS_SIRF, chsType))
                            {
                                result = "JF2";
                                found = true;
                            }
                            else
                            {
                                // String.Compare with a length compares only the leading
                                // characters and ignores case, so a chipset such as teseo 3 plus
                                // still counts as Teseo 3. A chipset shorter than the prefix never
                                // matches.
                                if (string.Compare("Teseo 2", 0, chsType, 0, "Teseo 2".Length, true) == 0 || string.Compare("Teseo 3", 0, chsType, 0, "Teseo 3".Length, true) == 0)
                                {
                                    result = "SL869";
                                    found = true;
                                }
                                else
                                {
                                    if (string.Compare("MT3333", 0, chsType, 0, "MT3333".Length, true) == 0 || string.Compare("MT3337", 0, chsType, 0, "MT3337".Length, true) == 0)
                                    {
                                        result = "SL869-V2";
                                        found = true;
                                    }
                                }
                            }
                        }
                    }
                    num = num + 1;
                    // Stops after the last row even when nothing matched. The count check above
                    // keeps the loop from indexing an empty list.
                    if (num >= prodChsInfoList.Count)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the first row for sMod, then appends, with a slash, every later row that shares
        /// its chipset; rows before that match are never included. For rows
        /// (A,X),(B,X),(C,Y),(D,X), A gives A/B/D but B gives only B/D. Returns null when sMod has
        /// no row.
        /// </summary>
        public string GetAllModulesPerChipset(string sMod)
        {
            int num;
            int modIndex;
            string modules;
            string chsType = null;
            string allModules = null;
            for (modIndex = 0; modIndex < prodChsInfoList.Count; modIndex++)
            {
                if (sMod == prodChsInfoList[modIndex].prodType)
                {
                    chsType = prodChsInfoList[modIndex].chsType;
                    break;
                }
            }
            if (chsType != null)
            {
                modules = sMod;
                num = modIndex + 1;
                if (num < prodChsInfoList.Count)
                {
                    do
                    {
                        if (chsType == prodChsInfoList[num].chsType)
                        {
                            string prodType = prodChsInfoList[num].prodType;
                            modules = modules + "/" + prodType;
                        }
                        num = num + 1;
                    }
                    while (num < prodChsInfoList.Count);
                }
                if (modules.Length > 0)
                {
                    allModules = modules;
                }
            }
            return allModules;
        }

        /// <summary>
        /// Maps the vendor from GetChipsetVendor to a file key. TYPE_NONE, TYPE_TP1 and any other
        /// value give null, so NON-SPECIFIC and TYPE1 both return null here.
        /// </summary>
        public string GetChipsetVendorFileKey(string sMod)
        {
            string result = null;
            switch (GetChipsetVendor(sMod))
            {
                case MODULE_SEL_TYPE.TYPE_SIRF:
                    result = "JF2";
                    break;
                case MODULE_SEL_TYPE.TYPE_STM:
                    result = "SL869";
                    break;
                case MODULE_SEL_TYPE.TYPE_MTK:
                    result = "SL869-V2";
                    break;
            }
            return result;
        }

        /// <summary>
        /// NON-SPECIFIC and TYPE1 are answered before any lookup, so a product row with either name
        /// is never consulted. Otherwise only the first row for sMod decides the vendor, and a
        /// missing product or an unrecognised chipset gives TYPE_NONE.
        /// </summary>
        public MODULE_SEL_TYPE GetChipsetVendor(string sMod)
        {
            string chipsetName = null;
            if (sMod == "NON-SPECIFIC")
            {
                return MODULE_SEL_TYPE.TYPE_NONE;
            }
            if (sMod == "TYPE1")
            {
                return MODULE_SEL_TYPE.TYPE_TP1;
            }
            for (int num = 0; num < prodChsInfoList.Count; num++)
            {
                if (sMod == prodChsInfoList[num].prodType)
                {
                    chipsetName = prodChsInfoList[num].chsType;
                    break;
                }
            }
            MODULE_SEL_TYPE result = MODULE_SEL_TYPE.TYPE_NONE;
            if (chipsetName != null)
            {
                if (IsChipFamilyModule(CHIPSET_VENDOR.CHS_SIRF, chipsetName))
                {
                    result = MODULE_SEL_TYPE.TYPE_SIRF;
                }
                else
                {
                    if (String.Compare("Teseo 2", 0, chipsetName, 0, "Teseo 2".Length, true) == 0 || String.Compare("Teseo 3", 0, chipsetName, 0, "Teseo 3".Length, true) == 0)
                    {
                        result = MODULE_SEL_TYPE.TYPE_STM;
                    }
                    else
                    {
                        if (String.Compare("MT3333", 0, chipsetName, 0, "MT3333".Length, true) == 0 || String.Compare("MT3337", 0, chipsetName, 0, "MT3337".Length, true) == 0)
                        {
                            result = MODULE_SEL_TYPE.TYPE_MTK;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when sChip starts, ignoring case, with one of the names listed for the
        /// vendor. CHS_NONE falls through the switch and returns false.
        /// </summary>
        private bool IsChipFamilyModule(CHIPSET_VENDOR ven, string sChip)
        {
            bool result = false;
            switch (ven)
            {
                case CHIPSET_VENDOR.CHS_SIRF:
                    {
                        if (String.Compare("SiRFstar 4e", 0, sChip, 0, "SiRFstar 4e".Length, true) == 0 || String.Compare("SiRFstar 5e B01", 0, sChip, 0, "SiRFstar 5e B01".Length, true) == 0 || String.Compare("SiRFstar 5e B02", 0, sChip, 0, "SiRFstar 5e B02".Length, true) == 0)
                        {
                            result = true;
                        }
                        break;
                    }
                case CHIPSET_VENDOR.CHS_STM:
                    {
                        if (String.Compare("Teseo 2", 0, sChip, 0, "Teseo 2".Length, true) == 0 || String.Compare("Teseo 3", 0, sChip, 0, "Teseo 3".Length, true) == 0)
                        {
                            result = true;
                        }
                        break;
                    }
                case CHIPSET_VENDOR.CHS_MTK:
                    {
                        if (String.Compare("MT3333", 0, sChip, 0, "MT3333".Length, true) == 0 || String.Compare("MT3337", 0, sChip, 0, "MT3337".Length, true) == 0)
                        {
                            result = true;
                        }
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Writes the embedded ProductsDef.txt resource next to the assembly only when no file is
        /// there, so an edited copy on disk is never overwritten. FileMode.CreateNew throws if the
        /// file appears between the check and the open, and that exception lands in the inner
        /// catch.
        /// </summary>
        private void ExtractFile()
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ProductsDef.txt");
            FileStream fileStream = null;
            try
            {
                // Errors from fetching the resource are swallowed by the outer catch. A null
                // stream, meaning there is no such resource, simply skips extraction.
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ProductsDef.txt");
                if (manifestResourceStream != null)
                {
                    try
                    {
                        if (!File.Exists(path))
                        {
                            fileStream = new FileStream(path, FileMode.CreateNew);
                            if (fileStream != null)
                            {
                                manifestResourceStream.CopyTo(fileStream);
                                fileStream.Close();
                            }
                        }
                        manifestResourceStream.Close();
                    }
                    catch (Exception ex)
                    {
                        // fileStream is non-null only once the file has been created. So a partly
                        // written file is removed, while a failure to create the file deletes
                        // nothing; in both cases the user is told that write permission is needed.
                        if (fileStream != null)
                        {
                            fileStream.Dispose();
                            fileStream = null;
                            File.Delete(path);
                        }
                        manifestResourceStream.Close();
                        MessageBox.Show("Application needs permission to be able to write product definition file.\r\n" + ex.Message);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
