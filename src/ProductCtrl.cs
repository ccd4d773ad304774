using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PriraLor
{
    public class ProductCtrl
    {
        private enum CHIPSET_VENDOR
        {
            CHS_NONE = 0,
            CHS_SIRF,
            CHS_STM,
            CHS_MTK
        }

        private class prodChsInfo
        {
            public string prodType;

            public string chsType;
        }

        private List<prodChsInfo> prodChsInfoList;

        public ProductCtrl()
        {
            prodChsInfoList = new List<prodChsInfo>();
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

        public string[] GetChipsetList()
        {
            string[] array = null;
            if (prodChsInfoList.Count > 0)
            {
                string[] array3 = new string[prodChsInfoList.Count];
                for (int num3 = 0; num3 < prodChsInfoList.Count; num3++)
                {
                    array3[num3] = "";
                }
                array3[0] = prodChsInfoList[0].chsType;
                int num2 = 1;
                for (int num4 = 0; num4 < prodChsInfoList.Count; num4++)
                {
                    string chsType = prodChsInfoList[num4].chsType;
                    bool found = false;
                    for (int num5 = 0; num5 < num2; num5++)
                    {
                        if (chsType == array3[num5])
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        array3[num2] = chsType;
                        num2 = num2 + 1;
                    }
                }
                array = new string[num2];
                for (int num = 0; num < num2; num++)
                {
                    array[num] = array3[num];
                }
            }
            return array;
        }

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

        public string GetPrimaryModuleName(string modu)
        {
            bool flag = true;
            string result = "NON-SPECIFIC";
            bool flag2 = false;
            int num = 0;
            string chsType;
            if (0 < prodChsInfoList.Count)
            {
                while (!flag2)
                {
                    if (modu == prodChsInfoList[num].prodType)
                    {
                        chsType = prodChsInfoList[num].chsType;
                        if (chsType != null)
                        {
                            if (IsChipFamilyModule(CHIPSET_VENDOR.CHS_SIRF, chsType) == flag)
                            {
                                result = "JF2";
                                flag2 = true;
                            }
                            else
                            {
                                string strB = "Teseo 2";
                                string strB2 = "Teseo 3";
                                if (string.Compare("Teseo 2", 0, chsType, 0, strB.Length, true) == 0 || string.Compare("Teseo 3", 0, chsType, 0, strB2.Length, true) == 0)
                                {
                                    result = "SL869";
                                    flag2 = true;
                                }
                                else
                                {
                                    string strB3 = "MT3333";
                                    string strB4 = "MT3337";
                                    if (string.Compare("MT3333", 0, chsType, 0, strB3.Length, true) == 0 || string.Compare("MT3337", 0, chsType, 0, strB4.Length, true) == 0)
                                    {
                                        result = "SL869-V2";
                                        flag2 = true;
                                    }
                                }
                            }
                        }
                    }
                    num = num + 1;
                    if (num >= prodChsInfoList.Count)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        public string GetAllModulesPerChipset(string sMod)
        {
            int num;
            int num2;
            string text;
            string result = null;
            string text2 = null;
            for (num2 = 0; num2 < prodChsInfoList.Count; num2++)
            {
                if (sMod == prodChsInfoList[num2].prodType)
                {
                    result = prodChsInfoList[num2].chsType;
                    break;
                }
            }
            if (result != null)
            {
                text = sMod;
                num = num2 + 1;
                if (num < prodChsInfoList.Count)
                {
                    do
                    {
                        if (result == prodChsInfoList[num].chsType)
                        {
                            string prodType = prodChsInfoList[num].prodType;
                            text = text + "/" + prodType;
                        }
                        num = num + 1;
                    }
                    while (num < prodChsInfoList.Count);
                }
                if (text.Length > 0)
                {
                    text2 = text;
                }
            }
            return text2;
        }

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

        public MODULE_SEL_TYPE GetChipsetVendor(string sMod)
        {
            bool flag = true;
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
                if (IsChipFamilyModule(CHIPSET_VENDOR.CHS_SIRF, chipsetName) == flag)
                {
                    result = MODULE_SEL_TYPE.TYPE_SIRF;
                }
                else
                {
                    string strB = "Teseo 2";
                    string strB2 = "Teseo 3";
                    if (String.Compare("Teseo 2", 0, chipsetName, 0, strB.Length, true) == 0 || String.Compare("Teseo 3", 0, chipsetName, 0, strB2.Length, true) == 0)
                    {
                        result = MODULE_SEL_TYPE.TYPE_STM;
                    }
                    else
                    {
                        string strB3 = "MT3333";
                        string strB4 = "MT3337";
                        if (String.Compare("MT3333", 0, chipsetName, 0, strB3.Length, true) == 0 || String.Compare("MT3337", 0, chipsetName, 0, strB4.Length, true) == 0)
                        {
                            result = MODULE_SEL_TYPE.TYPE_MTK;
                        }
                    }
                }
            }
            return result;
        }

        private bool IsChipFamilyModule(CHIPSET_VENDOR ven, string sChip)
        {
            bool result = false;
            string strB;
            switch (ven)
            {
                case CHIPSET_VENDOR.CHS_SIRF:
                    {
                        strB = "SiRFstar 4e";
                        string strB3 = "SiRFstar 5e B01";
                        string strB4 = "SiRFstar 5e B02";
                        if (String.Compare("SiRFstar 4e", 0, sChip, 0, strB.Length, true) == 0 || String.Compare("SiRFstar 5e B01", 0, sChip, 0, strB3.Length, true) == 0 || String.Compare("SiRFstar 5e B02", 0, sChip, 0, strB4.Length, true) == 0)
                        {
                            result = true;
                        }
                        break;
                    }
                case CHIPSET_VENDOR.CHS_STM:
                    {
                        strB = "Teseo 2";
                        string strB2 = "Teseo 3";
                        if (String.Compare("Teseo 2", 0, sChip, 0, strB.Length, true) == 0 || String.Compare("Teseo 3", 0, sChip, 0, strB2.Length, true) == 0)
                        {
                            result = true;
                        }
                        break;
                    }
                case CHIPSET_VENDOR.CHS_MTK:
                    {
                        strB = "MT3333";
                        string strB2 = "MT3337";
                        if (String.Compare("MT3333", 0, sChip, 0, strB.Length, true) == 0 || String.Compare("MT3337", 0, sChip, 0, strB2.Length, true) == 0)
                        {
                            result = true;
                        }
                        break;
                    }
            }
            return result;
        }

        private void ExtractFile()
        {
            string text = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "ProductsDef.txt");
            FileStream fileStream = null;
            try
            {
                Stream manifestResourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ProductsDef.txt");
                if (manifestResourceStream != null)
                {
                    try
                    {
                        if (!File.Exists(text))
                        {
                            fileStream = new FileStream(text, FileMode.CreateNew);
                            if (fileStream != null)
                            {
                                manifestResourceStream.CopyTo(fileStream);
                                fileStream.Close();
                            }
                        }
                        manifestResourceStream.Close();
                    }
                    catch (Exception ex2)
                    {
                        if (fileStream != null)
                        {
                            fileStream.Dispose();
                            fileStream = null;
                            File.Delete(text);
                        }
                        manifestResourceStream.Close();
                        MessageBox.Show("Application needs permission to be able to write product definition file.\r\n" + ex2.Message);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
