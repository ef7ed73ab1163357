using System;
using System.Collections.Generic;
using System.Globalization;
using Model;
using Model.Master;

namespace Next
{
	/// <summary>
	/// Rules of the gasha list: free draws and their recharge hours, the friend point charge, the
	/// merge of a fresh list into the one held.
	/// </summary>
	public static class GashaUtils
	{
		/// <summary>
		/// 1 when the gasha's free draw can be taken now (the server's no-pay flag, or, with
		/// checkChargeTime, the next free charge time having come), else 0.
		/// </summary>
		public static long IsNoPayGasha(GashaList gashaList, bool checkChargeTime, DateTime nextFreeChargeTime)
		{
			if (gashaList.NoPayFlg == 1)
			{
				return 1L;
			}
			return checkChargeTime && nextFreeChargeTime != default(DateTime) && UniqueComponent<gv>.Instance.Now.DateTimeNow >= nextFreeChargeTime ? 1L : 0L;
		}

		/// <summary>A gasha whose master names hours of the day at which its free draw recharges.</summary>
		public static bool HaveFreeCharge(this ParsedGasha gasha)
		{
			return !string.IsNullOrEmpty(gasha.FreeChargeHour);
		}

		/// <summary>
		/// When the free draw is next there: now while it is unused, else the next of the master's
		/// recharge hours (FreeChargeHour, e.g. "0,12"), tomorrow's first when today's have passed.
		/// </summary>
		public static DateTime GetNextFreeChargeTime(ParsedGasha gasha, GashaList gashaList)
		{
			var now = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			if (gashaList == null || gashaList.NoPayFlg == 1 || !gasha.HaveFreeCharge())
			{
				return now;
			}
			var hours = new List<int>();
			foreach (var hour in gasha.FreeChargeHour.Split(','))
			{
				hours.Add(int.Parse(hour.Trim(), CultureInfo.InvariantCulture));
			}
			hours.Sort();
			foreach (var hour in hours)
			{
				var time = now.Date.AddHours(hour);
				if (time > now)
				{
					return time;
				}
			}
			return now.Date.AddDays(1).AddHours(hours[0]);
		}

		/// <summary>Friend point charges still to come until the charge is full (whole intervals, rounded up).</summary>
		public static double CalcAmountFPCharge(TimeSpan diffToMaxCharge, TimeSpan interval)
		{
			if (diffToMaxCharge <= TimeSpan.Zero || interval <= TimeSpan.Zero)
			{
				return 0d;
			}
			return Math.Ceiling(diffToMaxCharge.TotalSeconds / interval.TotalSeconds);
		}

		/// <summary>Replaces the held entries by the fresh ones of the same gasha and adds the new gashas.</summary>
		public static void Merge(this List<GashaList> self, List<GashaList> fresh)
		{
			foreach (var gasha in fresh)
			{
				int index = self.FindIndex(x => x.Id == gasha.Id);
				if (index >= 0)
				{
					self[index] = gasha;
				}
				else
				{
					self.Add(gasha);
				}
			}
		}

		/// <summary>
		/// A draw whose retry is still to be decided: the user is told and taken to the gasha
		/// screen, where the draw is decided.
		/// </summary>
		public static void DecideRetryGasha()
		{
			UIMessageBox.Instance.Ok(string.Empty, "Text_Gasha_DecideRetry", "Label_MessageBox_Ok", selected =>
			{
				Bellero.Yatagarasu.Navigator.Navigate("Gasha");
			});
		}
	}
}
