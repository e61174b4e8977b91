/*
 * Holds one row of the live bank integration log; the services below write server-wide rows with
 * BankaHesapId 0.
 */
namespace IxvoFen.Data
{
	using System;
	
	public class BankaCanliEntegrasyonLoglari
	{
		public int Id { get; set; }
		public Nullable<int> BankaHesapId { get; set; }
		public Nullable<System.DateTime> Tarih { get; set; }
		public string LogBaslik { get; set; }
		public string LogDetay { get; set; }
	}
}
