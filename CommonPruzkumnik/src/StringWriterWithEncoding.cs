using System.IO;
using System.Text;

namespace CommonPruzkumnik
{
    /// <summary>
    /// StringWriter s danou znakovou sadou, aby ji XML deklarovalo
    /// </summary>
    public class StringWriterWithEncoding : StringWriter
    {
        private Encoding encoding;

        public StringWriterWithEncoding(Encoding encoding_)
        {
            encoding = encoding_;
        }

        public override Encoding Encoding
        {
            get { return encoding; }
        }
    }
}
