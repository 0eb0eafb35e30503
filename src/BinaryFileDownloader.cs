using System;

namespace Infragistics
{
    internal static class BinaryFileDownloader
    {
        public static void DownloadFile( string uri, Action<string> callback, Action<string> errorCallback )
        {
			
		}
    }
}
