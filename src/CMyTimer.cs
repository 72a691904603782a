/*
 * Runs the clock for one match as minutes and seconds counting down, plus a separate shot counter.
 * validate advances the clock. Each time the seconds underflow into a new minute, it updates the
 * ten players on court: minutes played, the ustal value measured against fat, and five timed
 * effect counters. It also raises ustal for everyone on the two benches. show formats the clock
 * for display. All ten starter fields must be set before validate runs, because it dereferences
 * each of them without a null check. The bench arrays may contain null slots.
 */
using System;

namespace TBM2010
{
	public class CMyTimer : IDisposable
	{
		/// <summary>
		/// Away bench: seven slots, and null entries are skipped by validate.
		/// </summary>
		public CPlayer[] aw_subs = new TBM2010.CPlayer[7];
		/// <summary>
		/// The five away players on court, one per position field. validate reads and writes each
		/// of them on every minute change.
		/// </summary>
		public CPlayer awC;
		public CPlayer awPF;
		public CPlayer awPG;
		public CPlayer awSF;
		public CPlayer awSG;
		/// <summary>
		/// Home bench, handled the same way as aw_subs.
		/// </summary>
		public CPlayer[] ho_subs = new TBM2010.CPlayer[7];
		public CPlayer hoC;
		public CPlayer hoPF;
		public CPlayer hoPG;
		public CPlayer hoSF;
		public CPlayer hoSG;
		/// <summary>
		/// The time left in the period. Seconds stay in 0..59 after each validate call, borrowing
		/// from minute.
		/// </summary>
		public int minute;
		/// <summary>
		/// Period number, starting at 1. Values above 4 lift the 48-minute cap on st_minutes and
		/// move the skipped minute from 11 to 4.
		/// </summary>
		public int quat = 1;
		/// <summary>
		/// Set once the 0:00 minute credit has been given. This class never clears it.
		/// </summary>
		public bool already_set = false;
		public int second;
		/// <summary>
		/// A countdown ticked down along with the clock and floored at zero.
		/// </summary>
		public int shot;
		/// <summary>
		/// A running total of every val passed to validate.
		/// </summary>
		public short valid;

		public CMyTimer()
		{
		}

		private void ReleaseSubs()
		{
			this.ho_subs = null;
			this.aw_subs = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseSubs();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Pads seconds 0 to 9 with a leading zero, but never pads minutes. For example, minute 7
		/// and second 5 gives "7:05", and minute 10 and second 30 gives "10:30".
		/// </summary>
		public string show()
		{
			string text_;
			switch (this.second)
			{
				case 0:
					text_ = "00";
					break;
				case 1:
					text_ = "01";
					break;
				case 2:
					text_ = "02";
					break;
				case 3:
					text_ = "03";
					break;
				case 4:
					text_ = "04";
					break;
				case 5:
					text_ = "05";
					break;
				case 6:
					text_ = "06";
					break;
				case 7:
					text_ = "07";
					break;
				case 8:
					text_ = "08";
					break;
				case 9:
					text_ = "09";
					break;
				default:
					{
						int num = this.second;
						text_ = num.ToString();
						break;
					}
			}
			int num2 = this.minute;
			string text2 = num2.ToString();
			string text = text2 + ":" + text_;
			return text;
		}

		/// <summary>
		/// Moves the clock back by val seconds. The same amount is added to valid and taken from
		/// shot.
		/// </summary>
		public void validate(int val)
		{
			this.valid += (short)val;
			this.second -= val;
			this.shot -= val;
			// Borrows one minute when the seconds underflow. For example, 5:03 with val 10 gives
			// second -7, which becomes 4:53. This branch is the only place where the per-minute
			// updates happen.
			if (this.second < 0)
			{
				this.minute += -1;
				this.second += 60;
				// The updates are skipped when the new minute is 11, and also when it is 4 after
				// period 4. Example: in period 5, the move from 5:03 to 4:53 changes no player
				// stats.
				if (this.minute != 11 && (this.quat <= 4 || this.minute != 4))
				{
					// Credits one minute to each starter. In periods 1 to 4 the credit stops once
					// st_minutes reaches 48; later periods have no cap.
					if (this.quat > 4 || this.hoC.st_minutes < 48)
					{
						this.hoC.st_minutes++;
					}
					if (this.quat > 4 || this.hoPF.st_minutes < 48)
					{
						this.hoPF.st_minutes++;
					}
					if (this.quat > 4 || this.hoSF.st_minutes < 48)
					{
						this.hoSF.st_minutes++;
					}
					if (this.quat > 4 || this.hoSG.st_minutes < 48)
					{
						this.hoSG.st_minutes++;
					}
					if (this.quat > 4 || this.hoPG.st_minutes < 48)
					{
						this.hoPG.st_minutes++;
					}
					if (this.quat > 4 || this.awC.st_minutes < 48)
					{
						this.awC.st_minutes++;
					}
					if (this.quat > 4 || this.awPF.st_minutes < 48)
					{
						this.awPF.st_minutes++;
					}
					if (this.quat > 4 || this.awSF.st_minutes < 48)
					{
						this.awSF.st_minutes++;
					}
					if (this.quat > 4 || this.awSG.st_minutes < 48)
					{
						this.awSG.st_minutes++;
					}
					if (this.quat > 4 || this.awPG.st_minutes < 48)
					{
						this.awPG.st_minutes++;
					}
					// Lowers ustal by 120 minus fat for each starter. Example: fat 20 and ustal
					// 150 gives 150 - 100 = 50.
					this.hoC.ustal -= 120 - this.hoC.fat;
					this.awC.ustal -= 120 - this.awC.fat;
					this.hoPF.ustal -= 120 - this.hoPF.fat;
					this.awPF.ustal -= 120 - this.awPF.fat;
					this.hoSF.ustal -= 120 - this.hoSF.fat;
					this.awSF.ustal -= 120 - this.awSF.fat;
					this.hoSG.ustal -= 120 - this.hoSG.fat;
					this.awSG.ustal -= 120 - this.awSG.fat;
					this.hoPG.ustal -= 120 - this.hoPG.fat;
					this.awPG.ustal -= 120 - this.awPG.fat;
					// Floors ustal at fat. Example: fat 20 and ustal 100 would drop to 0, but it
					// is raised back to 20.
					if (this.hoC.ustal < this.hoC.fat)
					{
						this.hoC.ustal = this.hoC.fat;
					}
					if (this.awC.ustal < this.awC.fat)
					{
						this.awC.ustal = this.awC.fat;
					}
					if (this.hoPF.ustal < this.hoPF.fat)
					{
						this.hoPF.ustal = this.hoPF.fat;
					}
					if (this.awPF.ustal < this.awPF.fat)
					{
						this.awPF.ustal = this.awPF.fat;
					}
					if (this.hoSF.ustal < this.hoSF.fat)
					{
						this.hoSF.ustal = this.hoSF.fat;
					}
					if (this.awSF.ustal < this.awSF.fat)
					{
						this.awSF.ustal = this.awSF.fat;
					}
					if (this.hoSG.ustal < this.hoSG.fat)
					{
						this.hoSG.ustal = this.hoSG.fat;
					}
					if (this.awSG.ustal < this.awSG.fat)
					{
						this.awSG.ustal = this.awSG.fat;
					}
					if (this.hoPG.ustal < this.hoPG.fat)
					{
						this.hoPG.ustal = this.hoPG.fat;
					}
					if (this.awPG.ustal < this.awPG.fat)
					{
						this.awPG.ustal = this.awPG.fat;
					}
					// Each effect below is a countdown in minutes paired with a value. When the
					// countdown reaches zero, the value is reset: in_aggr becomes false here, and
					// later def_koef, inits_koef and sh_3_koef become 0 and ne_foli becomes false.
					// Counters already at zero or below are left alone.
					if (this.hoC.min_in_aggr > 0)
					{
						this.hoC.min_in_aggr--;
						if (this.hoC.min_in_aggr == 0)
						{
							this.hoC.in_aggr = false;
						}
					}
					if (this.hoPF.min_in_aggr > 0)
					{
						this.hoPF.min_in_aggr--;
						if (this.hoPF.min_in_aggr == 0)
						{
							this.hoPF.in_aggr = false;
						}
					}
					if (this.hoSF.min_in_aggr > 0)
					{
						this.hoSF.min_in_aggr--;
						if (this.hoSF.min_in_aggr == 0)
						{
							this.hoSF.in_aggr = false;
						}
					}
					if (this.hoSG.min_in_aggr > 0)
					{
						this.hoSG.min_in_aggr--;
						if (this.hoSG.min_in_aggr == 0)
						{
							this.hoSG.in_aggr = false;
						}
					}
					if (this.hoPG.min_in_aggr > 0)
					{
						this.hoPG.min_in_aggr--;
						if (this.hoPG.min_in_aggr == 0)
						{
							this.hoPG.in_aggr = false;
						}
					}
					if (this.awC.min_in_aggr > 0)
					{
						this.awC.min_in_aggr--;
						if (this.awC.min_in_aggr == 0)
						{
							this.awC.in_aggr = false;
						}
					}
					if (this.awPF.min_in_aggr > 0)
					{
						this.awPF.min_in_aggr--;
						if (this.awPF.min_in_aggr == 0)
						{
							this.awPF.in_aggr = false;
						}
					}
					if (this.awSF.min_in_aggr > 0)
					{
						this.awSF.min_in_aggr--;
						if (this.awSF.min_in_aggr == 0)
						{
							this.awSF.in_aggr = false;
						}
					}
					if (this.awSG.min_in_aggr > 0)
					{
						this.awSG.min_in_aggr--;
						if (this.awSG.min_in_aggr == 0)
						{
							this.awSG.in_aggr = false;
						}
					}
					if (this.awPG.min_in_aggr > 0)
					{
						this.awPG.min_in_aggr--;
						if (this.awPG.min_in_aggr == 0)
						{
							this.awPG.in_aggr = false;
						}
					}
					// Timed def_ effect: when the countdown ends, def_koef drops back to 0.
					if (this.hoC.def_ > 0)
					{
						this.hoC.def_--;
						if (this.hoC.def_ == 0)
						{
							this.hoC.def_koef = 0;
						}
					}
					if (this.hoPF.def_ > 0)
					{
						this.hoPF.def_--;
						if (this.hoPF.def_ == 0)
						{
							this.hoPF.def_koef = 0;
						}
					}
					if (this.hoSF.def_ > 0)
					{
						this.hoSF.def_--;
						if (this.hoSF.def_ == 0)
						{
							this.hoSF.def_koef = 0;
						}
					}
					if (this.hoSG.def_ > 0)
					{
						this.hoSG.def_--;
						if (this.hoSG.def_ == 0)
						{
							this.hoSG.def_koef = 0;
						}
					}
					if (this.hoPG.def_ > 0)
					{
						this.hoPG.def_--;
						if (this.hoPG.def_ == 0)
						{
							this.hoPG.def_koef = 0;
						}
					}
					if (this.awC.def_ > 0)
					{
						this.awC.def_--;
						if (this.awC.def_ == 0)
						{
							this.awC.def_koef = 0;
						}
					}
					if (this.awPF.def_ > 0)
					{
						this.awPF.def_--;
						if (this.awPF.def_ == 0)
						{
							this.awPF.def_koef = 0;
						}
					}
					if (this.awSF.def_ > 0)
					{
						this.awSF.def_--;
						if (this.awSF.def_ == 0)
						{
							this.awSF.def_koef = 0;
						}
					}
					if (this.awSG.def_ > 0)
					{
						this.awSG.def_--;
						if (this.awSG.def_ == 0)
						{
							this.awSG.def_koef = 0;
						}
					}
					if (this.awPG.def_ > 0)
					{
						this.awPG.def_--;
						if (this.awPG.def_ == 0)
						{
							this.awPG.def_koef = 0;
						}
					}
					// Timed ne_folit_min effect: when it runs out, ne_foli is cleared.
					if (this.hoC.ne_folit_min > 0)
					{
						this.hoC.ne_folit_min--;
						if (this.hoC.ne_folit_min == 0)
						{
							this.hoC.ne_foli = false;
						}
					}
					if (this.hoPF.ne_folit_min > 0)
					{
						this.hoPF.ne_folit_min--;
						if (this.hoPF.ne_folit_min == 0)
						{
							this.hoPF.ne_foli = false;
						}
					}
					if (this.hoSF.ne_folit_min > 0)
					{
						this.hoSF.ne_folit_min--;
						if (this.hoSF.ne_folit_min == 0)
						{
							this.hoSF.ne_foli = false;
						}
					}
					if (this.hoSG.ne_folit_min > 0)
					{
						this.hoSG.ne_folit_min--;
						if (this.hoSG.ne_folit_min == 0)
						{
							this.hoSG.ne_foli = false;
						}
					}
					if (this.hoPG.ne_folit_min > 0)
					{
						this.hoPG.ne_folit_min--;
						if (this.hoPG.ne_folit_min == 0)
						{
							this.hoPG.ne_foli = false;
						}
					}
					if (this.awC.ne_folit_min > 0)
					{
						this.awC.ne_folit_min--;
						if (this.awC.ne_folit_min == 0)
						{
							this.awC.ne_foli = false;
						}
					}
					if (this.awPF.ne_folit_min > 0)
					{
						this.awPF.ne_folit_min--;
						if (this.awPF.ne_folit_min == 0)
						{
							this.awPF.ne_foli = false;
						}
					}
					if (this.awSF.ne_folit_min > 0)
					{
						this.awSF.ne_folit_min--;
						if (this.awSF.ne_folit_min == 0)
						{
							this.awSF.ne_foli = false;
						}
					}
					if (this.awSG.ne_folit_min > 0)
					{
						this.awSG.ne_folit_min--;
						if (this.awSG.ne_folit_min == 0)
						{
							this.awSG.ne_foli = false;
						}
					}
					if (this.awPG.ne_folit_min > 0)
					{
						this.awPG.ne_folit_min--;
						if (this.awPG.ne_folit_min == 0)
						{
							this.awPG.ne_foli = false;
						}
					}
					// Timed inits_ effect, reset the same way through inits_koef.
					if (this.hoC.inits_ > 0)
					{
						this.hoC.inits_--;
						if (this.hoC.inits_ == 0)
						{
							this.hoC.inits_koef = 0;
						}
					}
					if (this.hoPF.inits_ > 0)
					{
						this.hoPF.inits_--;
						if (this.hoPF.inits_ == 0)
						{
							this.hoPF.inits_koef = 0;
						}
					}
					if (this.hoSF.inits_ > 0)
					{
						this.hoSF.inits_--;
						if (this.hoSF.inits_ == 0)
						{
							this.hoSF.inits_koef = 0;
						}
					}
					if (this.hoSG.inits_ > 0)
					{
						this.hoSG.inits_--;
						if (this.hoSG.inits_ == 0)
						{
							this.hoSG.inits_koef = 0;
						}
					}
					if (this.hoPG.inits_ > 0)
					{
						this.hoPG.inits_--;
						if (this.hoPG.inits_ == 0)
						{
							this.hoPG.inits_koef = 0;
						}
					}
					if (this.awC.inits_ > 0)
					{
						this.awC.inits_--;
						if (this.awC.inits_ == 0)
						{
							this.awC.inits_koef = 0;
						}
					}
					if (this.awPF.inits_ > 0)
					{
						this.awPF.inits_--;
						if (this.awPF.inits_ == 0)
						{
							this.awPF.inits_koef = 0;
						}
					}
					if (this.awSF.inits_ > 0)
					{
						this.awSF.inits_--;
						if (this.awSF.inits_ == 0)
						{
							this.awSF.inits_koef = 0;
						}
					}
					if (this.awSG.inits_ > 0)
					{
						this.awSG.inits_--;
						if (this.awSG.inits_ == 0)
						{
							this.awSG.inits_koef = 0;
						}
					}
					if (this.awPG.inits_ > 0)
					{
						this.awPG.inits_--;
						if (this.awPG.inits_ == 0)
						{
							this.awPG.inits_koef = 0;
						}
					}
					// Timed sh_3 effect, reset the same way through sh_3_koef.
					if (this.hoC.sh_3 > 0)
					{
						this.hoC.sh_3--;
						if (this.hoC.sh_3 == 0)
						{
							this.hoC.sh_3_koef = 0;
						}
					}
					if (this.hoPF.sh_3 > 0)
					{
						this.hoPF.sh_3--;
						if (this.hoPF.sh_3 == 0)
						{
							this.hoPF.sh_3_koef = 0;
						}
					}
					if (this.hoSF.sh_3 > 0)
					{
						this.hoSF.sh_3--;
						if (this.hoSF.sh_3 == 0)
						{
							this.hoSF.sh_3_koef = 0;
						}
					}
					if (this.hoSG.sh_3 > 0)
					{
						this.hoSG.sh_3--;
						if (this.hoSG.sh_3 == 0)
						{
							this.hoSG.sh_3_koef = 0;
						}
					}
					if (this.hoPG.sh_3 > 0)
					{
						this.hoPG.sh_3--;
						if (this.hoPG.sh_3 == 0)
						{
							this.hoPG.sh_3_koef = 0;
						}
					}
					if (this.awC.sh_3 > 0)
					{
						this.awC.sh_3--;
						if (this.awC.sh_3 == 0)
						{
							this.awC.sh_3_koef = 0;
						}
					}
					if (this.awPF.sh_3 > 0)
					{
						this.awPF.sh_3--;
						if (this.awPF.sh_3 == 0)
						{
							this.awPF.sh_3_koef = 0;
						}
					}
					if (this.awSF.sh_3 > 0)
					{
						this.awSF.sh_3--;
						if (this.awSF.sh_3 == 0)
						{
							this.awSF.sh_3_koef = 0;
						}
					}
					if (this.awSG.sh_3 > 0)
					{
						this.awSG.sh_3--;
						if (this.awSG.sh_3 == 0)
						{
							this.awSG.sh_3_koef = 0;
						}
					}
					if (this.awPG.sh_3 > 0)
					{
						this.awPG.sh_3--;
						if (this.awPG.sh_3 == 0)
						{
							this.awPG.sh_3_koef = 0;
						}
					}
					// Bench players regain fat points of ustal each minute, capped at their
					// stamina. Example: fat 20, ustal 90 and stamina 100 gives 110, which is cut
					// to 100. Within each slot the raise happens before the cap.
					int num = 0;
					while (num < 7)
					{
						if (this.aw_subs[num] != null)
						{
							this.aw_subs[num].ustal += this.aw_subs[num].fat;
						}
						if (this.ho_subs[num] != null)
						{
							this.ho_subs[num].ustal += this.ho_subs[num].fat;
						}
						if (this.aw_subs[num] != null && this.aw_subs[num].ustal > this.aw_subs[num].stamina)
						{
							this.aw_subs[num].ustal = this.aw_subs[num].stamina;
						}
						if (this.ho_subs[num] != null && this.ho_subs[num].ustal > this.ho_subs[num].stamina)
						{
							this.ho_subs[num].ustal = this.ho_subs[num].stamina;
						}
						num++;
					}
				}
			}
			// Gives one more minute credit, under the same cap rule as above, the first time the
			// clock shows exactly 0:00. already_set keeps it from being given again. This check
			// runs before the clamp below, so a call that overshoots from 0:05 to -1:55 does not
			// give this credit on that call.
			if (this.minute == 0 && this.second == 0 && !this.already_set)
			{
				if (this.quat > 4 || this.hoC.st_minutes < 48)
				{
					this.hoC.st_minutes++;
				}
				if (this.quat > 4 || this.hoPF.st_minutes < 48)
				{
					this.hoPF.st_minutes++;
				}
				if (this.quat > 4 || this.hoSF.st_minutes < 48)
				{
					this.hoSF.st_minutes++;
				}
				if (this.quat > 4 || this.hoSG.st_minutes < 48)
				{
					this.hoSG.st_minutes++;
				}
				if (this.quat > 4 || this.hoPG.st_minutes < 48)
				{
					this.hoPG.st_minutes++;
				}
				if (this.quat > 4 || this.awC.st_minutes < 48)
				{
					this.awC.st_minutes++;
				}
				if (this.quat > 4 || this.awPF.st_minutes < 48)
				{
					this.awPF.st_minutes++;
				}
				if (this.quat > 4 || this.awSF.st_minutes < 48)
				{
					this.awSF.st_minutes++;
				}
				if (this.quat > 4 || this.awSG.st_minutes < 48)
				{
					this.awSG.st_minutes++;
				}
				if (this.quat > 4 || this.awPG.st_minutes < 48)
				{
					this.awPG.st_minutes++;
				}
				this.already_set = true;
			}
			// Pins the clock at 0:00 once it has run past the end of the period.
			if (this.minute < 0)
			{
				this.minute = 0;
				this.second = 0;
			}
			// Keeps shot from going below zero.
			if (this.shot < 0)
			{
				this.shot = 0;
			}
		}
	}
}
