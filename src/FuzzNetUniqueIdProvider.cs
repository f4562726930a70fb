using System;
using System.Net;
using System.IO;
using System.Text;

namespace FuzzNetStaticDataEditor {
	public class FuzzNetUniqueIdProvider {

		private static string _targetServer = "localhost:5000";
		/// <summary>
		/// This function allows you to set the target FuzzNet server
		/// for requesting unique ids, if you need a target server
		/// other than localhost:5000
		/// </summary>
		/// <param name="targetServer">Target server name + port</param>
		public static void SetTargetServer(string targetServer){
			_targetServer = targetServer;
		}

		/// <summary>
		/// Call this function to retrieve a new FuzzNet unique id from
		/// the FuzzNet server. Defaults to targeting server localhost:5000,
		/// but call SetTargetServer with the server and port you need
		/// </summary>
		/// <returns>FuzzNet unique id</returns>
		public static Int32 GetUniqueId(){
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + _targetServer + "/web/StaticDataAPI?action=autoIncr");
			// GetResponse throws a WebException for error statuses, so the check below sees only
			// statuses that did not throw.
			using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
			if( response.StatusCode == HttpStatusCode.OK ){
				Stream receiveStream = response.GetResponseStream();
				using StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8);
				String strContent = readStream.ReadToEnd();
				// The body must be a bare integer within Int32 range, or Parse throws.
				Int32 autoIncr = Int32.Parse(strContent);
				return autoIncr;
			}
			throw new System.Exception("This FuzzNet server may not support autoincr");
		} 
	}
}
