/*
 * Holds process-wide static state: two shared public lists, a private Windows-1251 text encoding,
 * and an icon counter starting at 1.
 */
using System.Collections.Generic;
using System.Text;

namespace item_exchange_v1
{
    class FileMenager
    {
        public static List<ItemExchangeLod> ItemExchange1 = new List<ItemExchangeLod>();
        public static List<SourceExchangeItem> SourceExchange = new List<SourceExchangeItem>();
        /// <summary>
        /// Obtained from the code-pages provider instance directly, so no Encoding.RegisterProvider
        /// call is needed first.
        /// </summary>
        private static Encoding encoder = CodePagesEncodingProvider.Instance.GetEncoding("windows-1251");
        public static int lastIconID = 1;
    }
}
