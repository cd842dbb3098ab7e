/*
 * Maps Exchange legacy DNs to SMTP addresses read from a text file of dn|address lines. Keys are
 * stored normalized, so lookups ignore NULs, surrounding spaces and case.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Solterix.Mail.Converter
{
	internal class LegacyExchangeDNMap
	{
		private Dictionary<string, string> legacyExchangeDNMap = new Dictionary<string, string>();

		public LegacyExchangeDNMap()
		{

		}

		public void Clear()
		{
			legacyExchangeDNMap.Clear();
		}

		private string NormalizeLegacyExchangeDN(string legacyExchangeDN)
		{
			// For example, " /O=X/CN=Y " becomes "/o=x/cn=y".
			return legacyExchangeDN.Replace("\0", string.Empty).Trim().ToLower();
		}

		public void AddAddress(string legacyExchangeDN, string smtpAddress)
		{
			legacyExchangeDN = NormalizeLegacyExchangeDN(legacyExchangeDN);
			smtpAddress = smtpAddress.ToLower();

			// Es wird geprüft, ob die LegacyExchangeDN noch nicht vorhanden ist bzw. keinen Überschreiben der bisherigen manuell zugeordneten SMTP Adresse.
			if (!HasLegacyExchangeDN(legacyExchangeDN))
				legacyExchangeDNMap.Add(legacyExchangeDN, smtpAddress);
		}

		public void RemoveAddress(string legacyExchangeDN)
		{
			legacyExchangeDNMap.Remove(NormalizeLegacyExchangeDN(legacyExchangeDN));
		}

		public bool HasLegacyExchangeDN(string legacyExchangeDN)
		{
			return legacyExchangeDNMap.ContainsKey(NormalizeLegacyExchangeDN(legacyExchangeDN));
		}

		public string GetAddress(string legacyExchangeDN)
		{
			string smtpAddress = null;
			legacyExchangeDNMap.TryGetValue(NormalizeLegacyExchangeDN(legacyExchangeDN), out smtpAddress);
			// Null when the DN is not mapped.
			return smtpAddress;
		}


		public void LoadFromFile(string filename)
		{
			// A missing file leaves the map unchanged, so FromFile then returns an empty map.
			if (!File.Exists(filename))
				return;
			using (StreamReader sr = File.OpenText(filename))
			{
				string s;
				while ((s = sr.ReadLine()) != null)
				{
					// Splits on the first pipe only, so an address containing | stays whole; lines
					// without a pipe are skipped.
					string[] sa = s.Split("|".ToCharArray(), 2);
					if (sa.Length == 2)
						AddAddress(sa[0], sa[1]);
				}
				sr.Close();
			}
		}

		public static LegacyExchangeDNMap FromFile(string filename)
		{
			LegacyExchangeDNMap legacyExchangeDNMap = new LegacyExchangeDNMap();
			legacyExchangeDNMap.LoadFromFile(filename);
			return legacyExchangeDNMap;
		}
	}
}
