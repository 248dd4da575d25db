/*
 * HList keeps the configured servers and counts those marked for checking. ServerResults carries
 * one server's connection outcome, messages and camera results into the HTML report.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZalriNia.CameraStatusReport
{
	public static class HList
	{
		/// <summary>
		/// Holds ServerConfig objects; serversCheckCount casts every item to that type.
		/// </summary>
		public static System.Collections.ArrayList hostList = new System.Collections.ArrayList();
		public static void AddItem(string name, string hostname, string port, string username, string password)
		{
			// New servers are always added as checked.
			hostList.Add(new ServerConfig(name, hostname, port, username, password, true));
		}
		public static int serversCheckCount()
		{
			int count = 0;
			foreach(ServerConfig item in hostList)
			{
				if (item.Check) count++;
			}
			return count;
		}
	}

	public class ServerResults //Class that contains server results to be output to the server report
	{
		public string name;
		public bool connectionResults;
		public string errorMessage;
		public string errorTimeMessage;
		public string currentTime;
		public List<CameraResults> aCamerasResults = new List<CameraResults>(); //List to store all cameras results

		/// <summary>
		/// Parameters come in the order error message, current time, time error, while the fields
		/// are assigned in another order. The given camera list is stored as is, replacing the
		/// initial empty list.
		/// </summary>
		public ServerResults(string n, bool cr, string em, string ct, string te, List<CameraResults> cams)
		{
			name = n;
			connectionResults = cr;
			errorMessage = em;
			errorTimeMessage = te;
			currentTime = ct;
			aCamerasResults = cams;
		}
	}
}
