using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace CommonPruzkumnik
{
    /// <summary>
    /// Common procedures
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// An empty value here means the application name has not been resolved yet.
        /// </summary>
        private static string jmenoAVerzeApp = "";
        private static string jmenoVolajicihoModulu = "";

        /// <summary>
        /// Return value from command line - "User.exe -Lang=UK - return UK
        /// </summary>
        /// <param name="parameter">parameter from commandline and "="</param>
        /// <version>1.0.0.7</version>
        /// <returns></returns>
        public static string GetCommandLineParameter(string parameter)
        {
            // Any failure, including a null parameter, gives an empty string, the same as an
            // absent switch.
            try
            {
                string commandLineAll = Environment.CommandLine;
                string commandLineAllRealString = commandLineAll;

                // Only the uppercased copy is searched, so the switch name matches in any case.
                // The value is cut from the original string and keeps its case. For "User.exe
                // -Lang=uk" and "lang" the result is "uk".
                commandLineAll = commandLineAll.ToUpper();
                parameter = parameter.ToUpper();
                int startIndexOfParameter = 0;
                int endIndexOfParameter = 0;
                if (commandLineAll.Length > 0)
                {
                    startIndexOfParameter = commandLineAll.IndexOf("-" + parameter + "=");
                    if (startIndexOfParameter >= 0)
                    {
                        // The value ends at the next " -" or at the end of the command line, so a
                        // value that itself contains " -" is cut short there.
                        endIndexOfParameter = commandLineAll.IndexOf(" -", startIndexOfParameter + 2);
                        if (endIndexOfParameter < 0) endIndexOfParameter = commandLineAll.Length;

                        if (endIndexOfParameter == commandLineAll.Length && commandLineAllRealString.EndsWith(",")) endIndexOfParameter--;

                        // The offset 2 + name length skips the "-" and the "=". "-LANG=" is 6
                        // characters for a 4-letter name.
                        return commandLineAllRealString.Substring(startIndexOfParameter + 2 + parameter.Length,
                            endIndexOfParameter - startIndexOfParameter - 2 - parameter.Length).Trim();
                    }
                    else
                        return "";
                }
                else
                    return "";
            }
            catch
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Message box with title - DisplayName and version and type msg Asterisk
        /// </summary>
        /// <param name="textZpravy">message for user</param>
        public static void MessageBoxCaption(string textZpravy)
        {
            try
            {
                MessageBoxIcon ikonaZpravy = MessageBoxIcon.Asterisk;
                // This overload titles the box with JmenoAVerzeApp. The overloads below use
                // JmenoVolajicihoModulu.
                MessageBox.Show(textZpravy, Common.JmenoAVerzeApp, MessageBoxButtons.OK, ikonaZpravy);
            }
            catch (Exception exCO)
            {
                Vyjimka.Log(exCO);
            }
        }

        /// <summary>
        /// Message box with title - DisplayName - type icon
        /// </summary>
        /// <param name="textZpravy">message for user</param>
        /// <param name="IkonaZpravy">message type icon</param>
        public static void MessageBoxCaption(string textZpravy, MessageBoxIcon IkonaZpravy)
        {
            try
            {
                MessageBox.Show(textZpravy, Common.JmenoVolajicihoModulu, MessageBoxButtons.OK, IkonaZpravy);
            }
            catch (Exception exCO)
            {
                Vyjimka.Log(exCO);
            }
        }

        /// <summary>
        /// Message questionbox with title DisplayName Yes - No
        /// </summary>
        /// <param name="text">message for user</param>
        public static DialogResult MessageBoxCaptionRD(string text)
        {
            try
            {
                return MessageBox.Show(text, Common.JmenoVolajicihoModulu, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                MessageBox.Show(ex.ToString(),Common.JmenoAVerzeApp);
                // A failure to show the question counts as No, so the caller takes the cautious
                // branch.
                return DialogResult.No;
            }
        }

        /// <summary>
        /// Message questionbox with title DisplayName Yes - No
        /// </summary>
        /// <param name="text">message for user</param>
        public static DialogResult MessageBoxCaptionRD(string text, string jmenoAVerze_)
        {
            try
            {
                return MessageBox.Show(text, jmenoAVerze_, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                MessageBox.Show(ex.ToString(), Common.JmenoAVerzeApp);
                return DialogResult.No;
            }
        }
        /// <summary>
        /// Get name of pc
        /// </summary>
        public static string JmenoPocitace
        {
            get
            {
                try
                {
                    return Environment.MachineName;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Get name of user windows
        /// </summary>
        public static string JmenoUzivatele
        {
            get
            {
                try
                {
                    return Environment.UserName;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Get name of module App
        /// </summary>
        public static string JmenoVolajicihoModulu
        {
            get
            {
                try
                {
                    Assembly assembly = Assembly.GetEntryAssembly();
                    // Recomputed from the entry assembly on every read, so the title follows the
                    // started executable, not the calling library.
                    string jmeno = assembly.GetName().Name;
                    string verze = assembly.GetName().Version.ToString();

                    jmenoVolajicihoModulu = jmeno + " " + verze;
                    return jmenoVolajicihoModulu;
                }
                catch (Exception EX)
                {
                    Vyjimka.Log(EX);
                    MessageBox.Show(EX.ToString());
                    return "";
                }
            }
            // The value read back here is always recomputed from the entry assembly.
            set
            {
                jmenoVolajicihoModulu = value;
            }

        }

        /// <summary>
        /// Get name of Application
        /// </summary>
        public static string JmenoAVerzeApp
        {
            get
            {
                try
                {
                    // Empty or blank means not resolved yet. A non-blank value, whether set or
                    // cached, is never recomputed.
                    if (jmenoAVerzeApp.Trim().Length==0)
                    {
                        // GetCallingAssembly names the assembly whose code invoked this getter. A
                        // first call made from inside this class, as MessageBoxCaption does,
                        // caches this library's own name and version.
                        Assembly assembly = Assembly.GetCallingAssembly();
                        string jmeno = assembly.GetName().Name;
                        string verze = assembly.GetName().Version.ToString();
                        jmenoAVerzeApp = jmeno + " " + verze;
                    }

                    return jmenoAVerzeApp;

                }
                catch (Exception EX)
                {
                    Vyjimka.Log(EX);
                    MessageBox.Show(EX.ToString());
                    return "";
                }
            }
            set
            {
                jmenoAVerzeApp = value;
            }

        }

        /// <summary>
        /// Check if string is double
        /// </summary>
        /// <param name="str">string for check</param>
        /// <returns></returns>
        public static bool IsDouble(string str)
        {
            try
            {
                // Parsed under the current culture. Null or empty text counts as not a double.
                double.Parse(str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Convert to double
        /// </summary>
        public static double GetDouble(object obj)
        {
            try
            {
                return Convert.ToDouble(obj);
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// Convert to float
        /// </summary>
        public static float GetFloat(object obj)
        {
            try
            {
                // Parsing goes through ToString under the current culture, so a null object or
                // text in another number format gives 0.
                return float.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert to short
        /// </summary>
        public static short GetShort(object obj)
        {
            try
            {
                return short.Parse(obj.ToString());
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Convert to Int32
        /// </summary>
        public static Int32 GetInt(object obj)
        {
            try
            {
                // Convert.ToInt32 rounds to even, so 2.5 gives 2 and 3.5 gives 4. Overflow, DBNull
                // or non-numeric text give 0, which cannot be told apart from a real 0.
                return Convert.ToInt32(obj);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Convert to UInt16
        /// </summary>
        public static UInt16 GetUShort(object obj)
        {
            try
            {
                // Negative or too-large values overflow and give 0.
                return Convert.ToUInt16(obj);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Convert to UInt32
        /// </summary>
        public static UInt32 GetUInt(object obj)
        {
            try
            {
                return Convert.ToUInt32(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert to byte
        /// </summary>
        public static byte GetByte(object obj)
        {
            try
            {
                return Convert.ToByte(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert to Int64
        /// </summary>
        public static Int64 GetLong(object obj)
        {
            try
            {
                return Convert.ToInt64(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert to UInt64
        /// </summary>
        public static UInt64 GetULong(object obj)
        {
            try
            {
                return Convert.ToUInt64(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert to decimal
        /// </summary>
        public static decimal GetDecimal(object obj)
        {
            try
            {
                return Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Convert to DateTime
        /// </summary>
        public static DateTime GetDateTime(object obj)
        {
            try
            {
                return Convert.ToDateTime(obj);
            }
            catch
            {
                // DateTime.MinValue marks a failed conversion, so callers test for it rather than
                // for null.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Convert to DateTime or DBNull
        /// </summary>
        public static object GetDateTimeOrDBNull(DateTimePicker dateTimePicker)
        {
            try
            {
                // An unchecked picker means no date, stored as DBNull.
                if (dateTimePicker.Checked)
                    return dateTimePicker.Value;
                else
                    return DBNull.Value;
            }
            catch
            {
                return DBNull.Value;
            }
        }

        /// <summary>
        /// Correctly formatting the value from SqlVal
        /// </summary>
        /// <param name="rdr">SqlDataReader rdr</param>
        /// <param name="val">name of column</param>
        /// <param name="format">1 - DateTime => "dd.MM.yyyy", 2 - number => "0.000", 11 - DateTime => "dd.MM.yyyy HH:mm:ss"</param>
        public static string GetString(SqlDataReader rdr, string val, int format)
        {
            try
            {
                // A missing column throws and gives "". A format code other than 1, 2 or 11 gives
                // "" even for a non-null value.
                if (rdr[val] != System.DBNull.Value)
                {
                    if (format == 1)
                        return ((DateTime)rdr[val]).ToString("dd.MM.yyyy");

                    // Three decimals are always shown, with the current culture's separator:
                    // 4658.2 gives "4658.200".
                    if (format == 2)
                        return GetDouble(rdr[val]).ToString("0.000");

                    if (format == 11)
                        return ((DateTime)rdr[val]).ToString("dd.MM.yyyy HH:mm:ss");
                }
                return "";
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Correctly formatting the value from SqlVal
        /// </summary>
        /// <param name="rdr">SqlDataReader rdr</param>
        /// <param name="val">name of column</param>
        public static string GetString(SqlDataReader rdr, string val)
        {
            try
            {
                if (rdr[val] != System.DBNull.Value)
                {
                    return rdr[val].ToString();
                }
                return "";
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Correctly formatting the value from obj
        /// </summary>
        /// <param name="obj">obj</param>
        public static string GetString(object obj)
        {
            try
            {
                return Convert.ToString(obj);
            }
            catch
            {
                return String.Empty;
            }
        }
        public static string GetStringOrNull(object obj)
        {
            try
            {
                // A blank value gives null, but a non-blank one is returned untrimmed, unlike
                // GetStringEmptyAsNull, which trims.
                if (obj == null || obj == DBNull.Value || GetString(obj).Trim().Length == 0)
                {
                    return null;
                }
                else
                {
                    return Convert.ToString(obj);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Correctly formatting the value from obj
        /// </summary>
        /// <param name="obj">obj</param>
        /// <param name="Format">11 - datum dd.MM.yyyy HH:mm:ss </param>
        public static string GetString(object obj, int Format)
        {
            try
            {
                // Only code 11 is recognised. A non-DateTime object with code 11 gives "".
                if (Format == 11)
                    return ((DateTime)obj).ToString("dd.MM.yyyy HH:mm:ss");

                return Convert.ToString(obj);
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Fills the DataTable values in a ComboBox
        /// </summary>
        /// <param name="cmbBx">ComboBox where the values are filled</param>
        /// <param name="dtTbl_">DataTable where the columns are located values</param>
        /// <param name="nazevSloupce">name column in dtTbl</param>
        public static void NaplnCombo(ref ComboBox cmbBx, DataTable dtTbl_, string nazevSloupce)
        {
            try
            {
                // Items are appended to what the combo already holds. If a row fails, the rows
                // before it stay added and the rest are skipped silently.
                foreach (DataRow rw in dtTbl_.Rows)
                {
                    cmbBx.Items.Add(rw[nazevSloupce].ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Return if value is long else return NULL
        /// </summary>
        /// <param name="value">value for check</param>
        /// <returns></returns>
        public static Object GetLongOrNull(object value)
        {
            try
            {
                // Convert.ToInt64 turns null into 0, so only unconvertible values such as DBNull
                // or non-numeric text give null. Fractions are rounded to even, so 2.5 gives 2.
                return Convert.ToInt64(value);
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// Reutn string if is non-empty string value els NULL
        /// </summary>
        /// <param name="value">value for check</param>
        /// <returns></returns>
        public static Object GetStringEmptyAsNull(object value)
        {
            try
            {
                // The trimmed text is what is returned, so "  ab " gives "ab".
                string retezec = Convert.ToString(value);
                retezec = retezec.Trim();
                if (string.IsNullOrEmpty(retezec))
                {
                    return null;
                }
                else
                {
                    return retezec;
                }
            }
            catch (Exception)
            {

                return null;
            }
        }


        /// <summary>
        /// Reutn string if is non-empty string value els DBNull
        /// </summary>
        /// <param name="value">value for check</param>
        /// <returns></returns>
        public static Object GetStringEmptyAsDBNull(object value)
        {
            try
            {
                string retezec = Convert.ToString(value);
                retezec = retezec.Trim();
                if (string.IsNullOrEmpty(retezec))
                {
                    // DBNull rather than null, so the result can be used directly as an ADO.NET
                    // parameter value.
                    return DBNull.Value;
                }
                else
                {
                    return retezec;
                }
            }
            catch (Exception)
            {

                return DBNull.Value;
            }
        }

        /// <summary>
        /// Parse data from control to DataRow 
        /// </summary>
        /// <param name="nazevSloupce">name of column in DataRow</param>
        /// <param name="control_">contol with value</param>
        /// <returns></returns>
        public static object HodnotaZDataRow(string nazevSloupce, System.Windows.Forms.Control control_)
        {
            try
            {
                Control control = control_;
                object value = null;

                // The match is on the exact runtime type name, so a class derived from ComboBox or
                // ListBox under another name leaves value null. That ends in an exception and a
                // null result.
                switch (control.GetType().Name)
                {
                    case ("ComboBox"):
                        {
                            ComboBox cb = control as ComboBox;
                            value = cb.SelectedItem;
                            break;
                        }
                    case ("ComboBoxMM"):
                        {
                            ComboBox cb = control as ComboBox;
                            value = cb.SelectedItem;
                            break;
                        }
                    case ("ListBox"):
                        {
                            ListBox lb = control as ListBox;
                            value = lb.SelectedItem;
                            break;
                        }
                }
                // The selected item must be a DataRowView, as it is when the control is bound to a
                // DataTable or DataView. Anything else, no selection or an unknown column gives
                // null.
                DataRowView row = value as DataRowView;
                return row.Row[nazevSloupce];
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Return string with Czech format for value of cost EDI - 4658,21 - return 4 658,21
        /// </summary>
        /// <param name="hodnota_"></param>
        /// <returns></returns>
        public static string ConvertStringToCastkaDPH(string hodnota_)
        {
            try
            {
                string cenaBezHalerov = "";
                // A null amount is shown as zero rather than empty.
                if (hodnota_ == null)
                    return "0,00";

                // A value with no comma gets a ",00" fraction. Only the text before the first
                // comma and between the first and second comma is used. The fraction is not
                // padded, so "5,5" stays "5,5".
                if (!hodnota_.Contains(","))
                    hodnota_ += ",00";

                string hodnota;
                string miniFormat;

                string cenaBezHaleru = hodnota_.Split(',').GetValue(0).ToString().Trim();
                string halire = hodnota_.Split(',').GetValue(1).ToString().Trim();
                char[] charArray;
                string reversedCena;
                int countChar;
                int c = 0;

                hodnota = cenaBezHaleru;

                cenaBezHalerov = "";
                charArray = hodnota.ToCharArray();
                Array.Reverse(charArray);
                reversedCena = new string(charArray);
                countChar = hodnota.Length;
                c = 0;

                // Spaces are inserted every three characters counting from the units digit, which
                // is why the integer part is reversed first. "4658" reversed is "8564", grouped as
                // "856 4", and reversed back gives "4 658".
                foreach (char ch in reversedCena)
                {
                    cenaBezHalerov += ch;
                    c += 1;
                    if (c == 3)
                    {
                        cenaBezHalerov += " ";
                        c = 0;
                    }
                }

                charArray = cenaBezHalerov.ToCharArray();
                Array.Reverse(charArray);
                cenaBezHalerov = new string(charArray);

                // When the integer part has a multiple of three digits, the grouping leaves a
                // leading space: "123456" becomes " 123 456", and TrimStart gives "123 456".
                miniFormat = cenaBezHalerov.TrimStart();

                // An empty integer part, as in ",50", becomes "0" so the result reads "0,50".
                if (miniFormat.Trim().Length == 0)
                    miniFormat += "0";

                miniFormat = miniFormat + "," + halire;

                return miniFormat;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return "";
            }

        }

        /// <summary>
        /// Parse string without space to number
        /// </summary>
        /// <param name="hodnota_"></param>
        /// <returns></returns>
        public static float ConvertStringSpecialToLong(string hodnota_)
        {
            try
            {
                string zlevaHodnota = hodnota_.Trim();
                string hodnotaBezMezer = "";

                // Spaces are removed so text formatted by ConvertStringToCastkaDPH reads back as a
                // number: "4 658,21" becomes "4658,21", parsed under the current culture.
                hodnotaBezMezer = zlevaHodnota.Replace(" ", "");

                return GetFloat(hodnotaBezMezer);
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return 0;
            }
        }

        /// <summary>
        /// Set the exact value in a ComboBox to display DataRow
        /// </summary>
        /// <param name="idColumnName">name of column in DataRow where the value is searched</param>
        /// <param name="idValue">value which is searched in ComboBox</param>
        /// <param name="comboBox_">ComboBox where he is displayed DataRow</param>
        public static void SetComboBoxDataRow(string idColumnName, string idValue, System.Windows.Forms.ComboBox comboBox_)
        {
            try
            {
                string orginalColumn = comboBox_.DisplayMember;

                // FindStringExact searches the displayed text, so DisplayMember is pointed at the
                // id column only for the search. It is restored before selecting, so the user
                // still sees the original column.
                comboBox_.DisplayMember = idColumnName;

                // The match ignores case. If nothing matches, the index is -1 and setting it
                // clears the selection.
                int index = comboBox_.FindStringExact(idValue);

                comboBox_.DisplayMember = orginalColumn;

                comboBox_.SelectedIndex = index;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Zle z ComboBox a vyparsuje konkretni hodnotun   z DataRow - vhodne kdyz je vnitra naplnena datovou tabulkou s konkretnimi rownami
        /// </summary>
        /// <param name="nazevSloupce">nazev sloupce v DataRow ktery je uvnitr combobuxu</param>
        /// <param name="comboBox_">combobox jehoz data chceme vyparsovat</param>
        /// <returns></returns>
        public static object GetComboBoxValue(string nazevSloupce, System.Windows.Forms.ComboBox comboBox_)
        {
            try
            {
                return HodnotaZDataRow(nazevSloupce, comboBox_);
            }
            catch (Exception)
            { return null; }
        }



        /// <summary>
        /// The start and end strings are added only once, when the last item is appended, so they
        /// wrap the whole list: ["a","b"] with "," "(" ")" gives "(a,b)". An empty list gives ""
        /// with no start or end.
        /// </summary>
        public static string JoinList(List<string> list_,string separator_,
        string startList_,string endList_)
        {
            try
            {
                List<string> list = list_;
                string separator = separator_;
                string startList = startList_;
                string endList = endList_;

                string joinStr = "";
                int index = 0;

                foreach (var item in list)
                {    
                    joinStr+=item;
                    index++;

                    // The separator is added after every item except the last.
                    if (index == list.Count)
                        joinStr = startList + joinStr+endList;
                    else
                        joinStr+=separator;
                }

                return joinStr;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return "";
            }
        }

        public static List<string> ListBoxWithDataRowViewToListString(ListBox listBoxWithDataRowView_,string columnName)
        {
            try
            {
                ListBox listbox=listBoxWithDataRowView_;
                List<string> list = new List<string>() ;
                // Every item must be a DataRowView. One item of another type discards everything
                // collected so far and returns an empty list.
                foreach (DataRowView dr in listbox.Items)
                {
                    list.Add(Common.GetString(dr[columnName]));
                }
                return list;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return  new List<string>();
            }
        }
        /// <summary>
        /// Najde index riadku ktory obsahuje urcitu textovu hodnotu v urcitom stlpci
        /// </summary>
        /// <param name="grid_">obsahuje vzorovy riadok</param>
        /// <param name="idValue_">ocakavafna hodnota v urcitom stlpci</param>
        /// <param name="nameId_">nazov stlpca kde by sa mala vyskytovat ocakava hodnota</param>
        /// <returns></returns>
        public static int FindIndexGridRowById(System.Windows.Forms.DataGridView grid_, string idValue_, string nameId_)
        {
            try
            {
                System.Windows.Forms.DataGridView grid=grid_;
                string idValue = idValue_;
                string nameId=   nameId_;

                int index=-1;
             // First throws when no row matches, giving -1. A null cell met before the match also
             // gives -1. The comparison is ordinal and case-sensitive.
             System.Windows.Forms.DataGridViewRow row  = (from System.Windows.Forms.DataGridViewRow r in grid.Rows
                                          where r.Cells[nameId].Value.ToString().Equals(idValue)
                                          select r).First();

             index = row.Index;

             return index;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }

        /// <summary>
        /// Prednuluje nulama retezec 100=>0000000100(10)   0=>0000000000(10)
        /// </summary>
        /// <param name="retezec_"></param>
        /// <param name="delkaRetezceSNulama_"></param>
        /// <returns></returns>
        public static string PrednulovatRetezec(string retezec_, int delkaRetezceSNulama_)
        {
            // The result is never shorter than the input. "100" with length 10 gives "0000000100",
            // and a string already 10 or more characters long is returned unchanged.
            string retezec = retezec_;
            try
            {

                string retNula = "";
                int numHodnota = delkaRetezceSNulama_;

                try
                {
                    for (int i = 1; i <= (numHodnota - retezec.Length); i++)
                    {
                        retNula += "0";
                    }

                    return retNula + retezec;
                }
                catch
                {
                    // Reached when the input is null. Appending to null starts from an empty
                    // string, so null with length 3 gives "000".
                    for (int i = 1; i <= (numHodnota); i++)
                    {
                        retezec += "0";
                    }
                    return retezec;
                }
            }
            catch (Exception ex)
            {
                return retezec;
            }
        }
        /// <summary>
        /// Parse object to XML
        /// </summary>
        /// <param name="data">object for seriailize</param>
        /// <returns></returns>
        public static String SerializeData(Object data)
        {
            string xmlData = "";
            try
            {
                StringWriterWithEncoding strw = new StringWriterWithEncoding(Encoding.UTF8);
                // The serializer uses the runtime type of data. A null argument ends in the catch
                // and gives "".
                XmlSerializer serializer = new XmlSerializer(data.GetType());
                serializer.Serialize(strw, data);
                xmlData = strw.ToString();
                return xmlData;
            }
            catch (Exception ex)
            {
                Vyjimka.Log(ex);
                return xmlData;
            }
        }

        /// <summary>
        /// Parse XML to object
        /// </summary>
        /// <param name="xmlData">string xml data</param>
        /// <param name="dataType">type for parsing</param>
        /// <returns></returns>
        public static Object DeserializeData(string xmlData, Type dataType)
        {
            // This method has no catch, so malformed XML or a type mismatch reaches the caller,
            // unlike the other helpers here.
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] buffer = encoding.GetBytes(xmlData);
            System.IO.MemoryStream ms = new MemoryStream(buffer);
            XmlSerializer serializer = new XmlSerializer(dataType);
            // The serializer reads the stream from position 0, the start of the UTF-8 bytes of
            // xmlData.
            return serializer.Deserialize(ms);
        }

        /// <summary>
        /// Create date for database - DATE!
        /// </summary>
        /// <param name="dt">value for parsing</param>
        /// <returns></returns>
        public static String OracleDate(DateTime dt)
        {
            try
            {
                string ziskandyDate = dt.ToString("dd.MM.yyyy");
                // The TO_DATE mask must stay in step with the .NET format string above: dd.MM.yyyy
                // matches DD.MM.YYYY.
                string tempDate = "TO_DATE('@@date', 'DD.MM.YYYY')";
                tempDate = tempDate.Replace("@@date", ziskandyDate);
                return tempDate;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Create date for database - DATE!
        /// </summary>
        /// <param name="dt">value for parsing</param>
        /// <returns></returns>
        public static String OracleDateTime(DateTime dt)
        {
            try
            {
                string ziskandyDateTime = dt.ToString("dd.MM.yyyy HH:mm:ss");
                // HH is the 24-hour clock, matched by HH24. MI, not MM, means minutes in the mask.
                string tempDateTime = "TO_DATE('" + ziskandyDateTime + "', 'DD.MM.YYYY HH24:MI:SS')";

                return tempDateTime;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Create date for database - DATE!
        /// </summary>
        /// <param name="dt">value for parsing</param>
        /// <returns></returns>
        public static String MSSQLDate(DateTime dt)
        {
            try
            {
                string ziskandyDate = dt.ToString("yyyy-MM-dd");
                // The ODBC escape forms {d '...'} and {ts '...'} take yyyy-MM-dd, which SQL Server
                // reads the same way whatever its language or DATEFORMAT setting.
                string tempDateTime = "{d '" + ziskandyDate + "'}";
                return tempDateTime;
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Create date for database - DATE!
        /// </summary>
        /// <param name="dt">value for parsing</param>
        /// <returns></returns>
        public static String MSSQLDateTime(DateTime dt)
        {
            try
            {
                string ziskandyDateTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
                string tempDateTime = "{ts '@@dateTime'}";
                tempDateTime = tempDateTime.Replace("@@dateTime", ziskandyDateTime);

                return tempDateTime;
            }
            catch
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Convert string value to specific value in enum
        /// </summary>
        /// <param name="objektEnum"></param>
        /// <param name="enumValue">valuve from EnumObject for example: Text="í, ĺ, ŕ, ť ý"</param>
        /// <returns></returns>
        public static Object GetEnum(Enum objektEnum, string enumValue)
        {
            try
            {
                // Only the type of objektEnum is used. Enum.Parse accepts member names,
                // case-sensitively, or numeric text. On failure the result is a boxed int 0, not a
                // member of the enum.
                return Enum.Parse(objektEnum.GetType(), enumValue);
            }
            catch
            {
                return 0;
            }
        }

        //sort dictionary by key asc
        public static Dictionary<K, T> OrderByKey<K, T>(this Dictionary<K, T> dicionario)
        {
            // The order lives only in how the new Dictionary was filled. Dictionary does not
            // promise to enumerate in insertion order, so the order holds only while the result is
            // not modified.
            return dicionario.OrderBy(p => p.Key).ToDictionary(p => p.Key, p => p.Value);
        }

        //sort dictionary by value asc
        public static Dictionary<K, T> OrderByValue<K, T>(this Dictionary<K, T> dicionario)
        {
            // Values must be comparable. Otherwise the sort throws, and these methods have no
            // catch.
            return dicionario.OrderBy(p => p.Value).ToDictionary(p => p.Key, p => p.Value);
        }

        //sort dictionary by key desc
        public static Dictionary<K, T> OrderByKeyDescending<K, T>(this Dictionary<K, T> dicionario)
        {
            return dicionario.OrderByDescending(p => p.Key).ToDictionary(p => p.Key, p => p.Value);
        }

        //sort dictionary by value desc
        public static Dictionary<K, T> OrderByValueDescending<K, T>(this Dictionary<K, T> dicionario)
        {
            return dicionario.OrderByDescending(p => p.Value).ToDictionary(p => p.Key, p => p.Value);
        }

        public static string SetZeroStartString(string retezecNaPrednulovani, int maxDelkaRetezce)
        {
            try
            {
                // The loop runs at most maxDelkaRetezce times. "7" with 3 gives "007" and ""
                // with 3 gives "000". A null input is returned as null.
                for (int index = 0; index < maxDelkaRetezce; index++)
                {
                    if (retezecNaPrednulovani.Length < maxDelkaRetezce)
                        retezecNaPrednulovani = "0" + retezecNaPrednulovani;
                    else
                        break;
                }
                return retezecNaPrednulovani;
            }
            catch
            {
                return retezecNaPrednulovani;
            }

        }

        public static bool GetBool(object nulaNeboJedna)
        {
            try
            {
                // Any non-zero value, negative included, is true. Text that GetInt cannot convert
                // becomes 0 and so false.
                int c = GetInt(nulaNeboJedna);
                if (c == 0)
                    return false;

                return true;
            }
            catch { return false; }
        }
    }
}
