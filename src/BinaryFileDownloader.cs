using System;
using System.Linq;
using System.Net;

namespace Infragistics
{
    internal static class BinaryFileDownloader
    {
        /// <summary>
        /// Downloads without blocking the caller, then hands callback the bytes as a string of one
        /// char per byte, or errorCallback the error's message.
        /// </summary>
        public static void DownloadFile( string uri, Action<string> callback, Action<string> errorCallback )
        {
			var client = new WebClient();
			client.DownloadDataCompleted += ( sender, e ) =>
			{
				client.Dispose();
				if ( e.Error != null )
					errorCallback( e.Error.Message );
				else
					callback( new string( e.Result.Select( b => (char)b ).ToArray() ) );
			};
			client.DownloadDataAsync( new Uri( uri ) );
		}
    }
}
