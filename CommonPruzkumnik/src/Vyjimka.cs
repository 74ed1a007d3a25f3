using System;
using System.IO;

namespace CommonPruzkumnik
{
    /// <summary>
    /// Zápis výjimek a SQL příkazů do textového logu vedle spustitelného souboru
    /// </summary>
    public static class Vyjimka
    {
        private static object zamek = new object();

        /// <summary>
        /// Cesta k logu - Log.txt ve složce aplikace
        /// </summary>
        private static string CestaLogu
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log.txt"); }
        }

        /// <summary>
        /// Zapíše zachycenou výjimku do logu, nic nezobrazuje
        /// </summary>
        /// <param name="ex">výjimka</param>
        public static void Log(Exception ex)
        {
            LogInTxt(Common.GetString(ex));
        }

        /// <summary>
        /// Připíše text s časem do logu; chyba zápisu se nehlásí
        /// </summary>
        /// <param name="text">text pro log</param>
        public static void LogInTxt(string text)
        {
            try
            {
                lock (zamek)
                {
                    File.AppendAllText(CestaLogu, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + text + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
