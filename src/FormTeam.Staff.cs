/*
 * Handles the staff actions on the team form for the row selected in dataGridView3: dismissing,
 * paid training, contract extension, plus the sixth-man checkbox and disposal. Row 1 maps to
 * bot_manager, row 2 to bot_headCoach, and each row from 3 up maps to personal[row - 3]; row 0 and
 * a missing selection fall through every branch without action. Each action asks a Yes/No question
 * in Russian or English depending on eng, checks and charges the team budget where money is
 * involved, updates the MyGame objects, then calls Zapolnitel. Dismissals also call
 * MyGame.Sort_Perc once cur_day is above zero.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
{
	public partial class FormTeam : System.Windows.Forms.Form
	{
		/// <summary>
		/// Dismisses the selected staff member after confirmation and payment of compensation, then
		/// puts MyGame.user into the freed manager or head coach post. Compensation is wage times
		/// remaining years, shown in millions but charged in whole units. For example, wage 1.5 and
		/// years 2 give 3.00, so the club needs a budget of at least 3,000,000.
		/// </summary>
		void UvolitPers(object sender, System.EventArgs e)
		{
			if (dataGridView3.CurrentRow.Index == 1)
			{
				// wage and years are multiplied before the conversion, so the rounding to two
				// decimals on the next line applies to the whole compensation, not to the wage
				// alone.
				decimal sum = Convert.ToDecimal(MyGame.NBATeams[team].bot_manager.wage * MyGame.NBATeams[team].bot_manager.years);
				sum = Decimal.Round(sum, 2);
				if (!eng)
				{
					if (DialogResult.No == MessageBox.Show("Увольняя менеджера, Вы должны выплатить ему неустойку в размере " + (sum).ToString() + " млн.$,\r\n\tтакже Вы будете выполнять его обязанности до тех пор,\r\n\t       пока не найдёте нового кандидата на этот пост.\r\n\t\t\t        Продолжить ?", "Подтверждение", MessageBoxButtons.YesNo))
						return;
					// The budget check runs only after the user answers Yes, so refusing the
					// dialog or lacking funds returns before any state changes.
					if ((double)sum * 1000000 > MyGame.NBATeams[team].budget)
					{
						MessageBox.Show("У клуба недостаточно средств, чтобы рассчитаться с менеджером");
						return;
					}
				}
				else
				{
					if (DialogResult.No == MessageBox.Show("If you want to dismiss the manager, you should\r\npay indemnification to him in the sum of " + (sum).ToString() + " m $,\r\nalso you will be executing his duties until\r\nthe new candidate on this post will be found.\r\n\t\tConfirm ?", "", MessageBoxButtons.YesNo))
						return;
					if ((double)sum * 1000000 > MyGame.NBATeams[team].budget)
					{
						MessageBox.Show("The club has not enough funds to pay indemnification to the manager");
						return;
					}
				}
				// The subtraction is done in double and cast back to long, so any fractional part
				// of the result is dropped.
				MyGame.NBATeams[team].budget = (long)(MyGame.NBATeams[team].budget - (double)sum * 1000000);
				// When the same person holds both posts, the user also takes over as head coach;
				// otherwise the dismissed person would remain as coach after leaving the manager
				// post.
				if (MyGame.NBATeams[team].bot_headCoach == MyGame.NBATeams[team].bot_manager)
				{
					MyGame.NBATeams[team].bot_headCoach = MyGame.user;
					MyGame.user.headCoach = true;
					MyGame.NBATeams[team].headCoach = true;
				}
				// The outgoing manager is passed to add_to_FPerc before the post is overwritten,
				// because the reference is lost once bot_manager points to the user.
				MyGame.add_to_FPerc(MyGame.NBATeams[team].bot_manager);
				MyGame.NBATeams[team].bot_manager = MyGame.user;
				MyGame.NBATeams[team].manager = true;
				pers = MyGame.user;
				MyGame.user.manager = true;
				Zapolnitel();
				// Sort_Perc is skipped on day zero and called for any later day.
				if (MyGame.cur_day > 0)
					MyGame.Sort_Perc();
			}
			else if (dataGridView3.CurrentRow.Index == 2)
			{
				decimal sum = Convert.ToDecimal(MyGame.NBATeams[team].bot_headCoach.wage * MyGame.NBATeams[team].bot_headCoach.years);
				sum = Decimal.Round(sum, 2);
				if (!eng)
				{
					if (DialogResult.No == MessageBox.Show("Увольняя тренера, Вы должны выплатить ему неустойку в размере " + (sum).ToString() + " млн.$,\r\n\tтакже Вы будете выполнять его обязанности до тех пор,\r\n\t       пока не найдёте нового кандидата на этот пост.\r\n\t\t\t      Продолжить ?", "Подтверждение", MessageBoxButtons.YesNo))
						return;
					if ((double)sum * 1000000 > MyGame.NBATeams[team].budget)
					{
						MessageBox.Show("У клуба недостаточно денег, чтобы рассчитаться с тренером");
						return;
					}
				}
				else
				{
					if (DialogResult.No == MessageBox.Show("If you want to dismiss the head coach, you should\r\npay indemnification to him in the sum of " + (sum).ToString() + " m $,\r\nalso you will be executing his duties until\r\nthe new candidate on this post will be found.\r\n\t\tConfirm ?", "", MessageBoxButtons.YesNo))
						return;
					if ((double)sum * 1000000 > MyGame.NBATeams[team].budget)
					{
						MessageBox.Show("The club has not enough funds to pay indemnification to the head coach");
						return;
					}
				}
				MyGame.NBATeams[team].budget = (long)(MyGame.NBATeams[team].budget - (double)sum * 1000000);
				// Mirror of the manager case: if one person held both posts, the user takes over
				// the manager post as well.
				if (MyGame.NBATeams[team].bot_headCoach == MyGame.NBATeams[team].bot_manager)
				{
					MyGame.NBATeams[team].bot_manager = MyGame.user;
					MyGame.user.manager = true;
					MyGame.NBATeams[team].manager = true;
				}
				MyGame.add_to_FPerc(MyGame.NBATeams[team].bot_headCoach);
				MyGame.NBATeams[team].bot_headCoach = MyGame.user;
				MyGame.NBATeams[team].headCoach = true;
				pers = MyGame.user;
				MyGame.user.headCoach = true;
				Zapolnitel();
				if (MyGame.cur_day > 0)
					MyGame.Sort_Perc();
			}
			else if (dataGridView3.CurrentRow.Index > 2)
			{
				// The offset of 3 accounts for the rows before the personal array: row 3 maps to
				// personal[0], row 4 to personal[1], and so on.
				decimal sum = Convert.ToDecimal(MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].wage * MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].years);
				sum = Decimal.Round(sum, 2);
				if (!eng)
				{
					if (DialogResult.No == MessageBox.Show("Увольняя " + MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].fullName() + ", Вы должны выплатить ему неустойку в размере " + (sum).ToString() + " млн.$,\r\n\t\t\t            Продолжить ?", "Подтверждение", MessageBoxButtons.YesNo))
						return;
					if ((double)sum * 1000000 > MyGame.NBATeams[team].budget)
					{
						MessageBox.Show("У клуба недостаточно денег, чтобы рассчитаться с " + MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].fullName());
						return;
					}
				}
				else
				{
					if (DialogResult.No == MessageBox.Show("If you want to dismiss " + MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].fullName() + ", you should\r\npay indemnification to him in the sum of " + (sum).ToString() + " m $.\r\n\t\tConfirm ?", "", MessageBoxButtons.YesNo))
						return;
					if ((double)sum * 1000000 > MyGame.NBATeams[team].budget)
					{
						MessageBox.Show("The club has not enough funds to pay indemnification to " + MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].fullName());
						return;
					}
				}
				MyGame.NBATeams[team].budget = (long)(MyGame.NBATeams[team].budget - (double)sum * 1000000);
				MyGame.add_to_FPerc(MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3]);
				// The slot is cleared and uporyadochit_perc is called before the same index is
				// read again. If another staff member now occupies that slot, it becomes pers;
				// otherwise pers falls back to the head coach.
				MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3] = null;
				MyGame.NBATeams[team].uporyadochit_perc();
				if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3] != null)
					pers = MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3];
				else
					pers = MyGame.NBATeams[team].bot_headCoach;
				Zapolnitel();
				if (MyGame.cur_day > 0)
					MyGame.Sort_Perc();

			}
		}

		/// <summary>
		/// Sends the selected staff member on a paid course after confirmation and a budget check,
		/// then calls BetterQualify on them.
		/// </summary>
		private void Better_click(object sender, System.EventArgs e)
		{
			CPersonal s = null;
			if (this.dataGridView3.CurrentRow.Index == 1)
				   s = MyGame.NBATeams[team].bot_manager;
			else if (this.dataGridView3.CurrentRow.Index == 2)
					   s = MyGame.NBATeams[team].bot_headCoach;

			else if (this.dataGridView3.CurrentRow.Index > 2)
				   s = MyGame.NBATeams[team].personal[this.dataGridView3.CurrentRow.Index - 3];

			

			// Row 0, or a row whose personal slot is empty, leaves s null, so nothing is shown or
			// charged.
			if (s == null) 
				return;

			// The price comes from AllowToUpQualityAndPrice and is charged as-is. Unlike the
			// dismissal compensation, it is not scaled by 1,000,000.
			int sum = s.AllowToUpQualityAndPrice();
			DialogResult dialogResult;

			if (!eng)
			{
				dialogResult = MessageBox.Show("Вы можете быстро улучшить профессиональные навыки " + s.fullName() +
					",\r\nотправив его на курсы повышения квалификации. Однако это будет стоить Вам\r\n" +
					sum + "$, и успешный исход обучения не может быть гарантирован.\r\n\t\t\t       Продолжить ?", "Подтверждение", MessageBoxButtons.YesNo);
			}
			else
			{
				dialogResult = MessageBox.Show("You can send " + s.fullName() + " on the advanced training\n\r" +
					"courses to raise his skills more fast. It will cost to you\n\r" + sum +
					"$, but the good success is not guaranteed.\n\r" + "\t\t    Accept ?", "Confirmation", MessageBoxButtons.YesNo);
			}

			if (dialogResult == DialogResult.No)
			{
				return;
			}

			// Funds are checked only after the user accepts, so a refusal returns without touching
			// the budget.
			if (MyGame.NBATeams[team].budget < sum)
			{
				string text;
				text = (!this.eng) ? "У клуба не хватает денег, чтобы отправить работника на курсы." : "The club doesn't have enough funds to send this staff member on an education course.";
				MessageBox.Show(text);
				return;
			}

			MyGame.NBATeams[team].budget -= sum;
			// BetterQualify runs only after the money has been taken; its outcome does not refund
			// the payment.
			s.BetterQualify();
			Zapolnitel();
		}



		/// <summary>
		/// Offers a contract extension to the selected staff member at their requested terms. An
		/// age check or earlier refusals can block the offer, and a declined offer wears down the
		/// member's willingness.
		/// </summary>
		private void ProdlitPers(object sender, System.EventArgs e)
		{
			if (dataGridView3.CurrentRow.Index == 1)
			{
				short years = (short)MyGame.NBATeams[team].bot_manager.want_years();
				// The asked wage is wageWant plus a third of it, so 4/3 of wageWant, rounded to
				// two places. For example, a wageWant of 1.2 gives 1.6.
				decimal wage = Convert.ToDecimal(MyGame.NBATeams[team].bot_manager.wageWant() + MyGame.NBATeams[team].bot_manager.wageWant() / 3.0);
				wage = Decimal.Round(wage, 2);
				// rnd.Next(17) returns 0 to 16, so the age threshold falls between 54 and 70.
				// Above it, ne_prodlit is set before the refusal check below, so the refusal is
				// shown at once and the flag stays set.
				Random rnd = new Random();
				if (MyGame.NBATeams[team].bot_manager.age > (70 - rnd.Next(17)))
					MyGame.NBATeams[team].bot_manager.ne_prodlit = true;
				if (!eng)
				{
					if (MyGame.NBATeams[team].bot_manager.ne_prodlit)
					{
						MessageBox.Show("Менеджер не хочет продлевать контракт с клубом.", "Отказ");
						return;
					}
					// Picks the Russian word form for the term: 1 uses "год", 5 to 9 use "лет",
					// and every other value, including 2 to 4 and 10 or more, keeps "года".
					string text = " года";
					if (years == 1)
						text = " год";
					else if (years == 5 || years == 6 || years == 7 || years == 8 || years == 9)
						text = " лет";
					DialogResult t = MessageBox.Show("Условие менеджера : " + wage + " млн.$ ежегодно сроком на " + years + text + "\r\n\t           Принять ?", "Подтверждение", MessageBoxButtons.YesNo);
					if (t == DialogResult.No)
					{
						// Each declined offer lowers zadolbali by 4. Once it drops below 1,
						// ne_prodlit is set and every later extension attempt for this person is
						// refused.
						MyGame.NBATeams[team].bot_manager.zadolbali -= 4;
						if (MyGame.NBATeams[team].bot_manager.zadolbali < 1)
							MyGame.NBATeams[team].bot_manager.ne_prodlit = true;
					}
					else
					{
						// The new term is added to the years already remaining, while the wage is
						// replaced outright by the new rate.
						MyGame.NBATeams[team].bot_manager.years += years;
						MyGame.NBATeams[team].bot_manager.wage = (double)wage;
						Zapolnitel();
					}
				}
				else
				{
					if (MyGame.NBATeams[team].bot_manager.ne_prodlit)
					{
						MessageBox.Show("The manager doesn't wish to extend the contract with club", "");
						return;
					}
					string text = " years";
					if (years == 1)
						text = " year";
					DialogResult t = MessageBox.Show("The manager requirement : " + wage + " m $ per year for " + years + text + "\r\n\t\tConfirm ?", "", MessageBoxButtons.YesNo);
					if (t == DialogResult.No)
					{
						MyGame.NBATeams[team].bot_manager.zadolbali -= 4;
						if (MyGame.NBATeams[team].bot_manager.zadolbali < 1)
							MyGame.NBATeams[team].bot_manager.ne_prodlit = true;
					}
					else
					{
						MyGame.NBATeams[team].bot_manager.years += years;
						MyGame.NBATeams[team].bot_manager.wage = (double)wage;
						Zapolnitel();
					}
				}
			}
			else if (dataGridView3.CurrentRow.Index == 2)
			{
				short years = (short)MyGame.NBATeams[team].bot_headCoach.want_years();
				decimal wage = Convert.ToDecimal(MyGame.NBATeams[team].bot_headCoach.wageWant() + MyGame.NBATeams[team].bot_headCoach.wageWant() / 3.0);
				wage = Decimal.Round(wage, 2);
				Random rnd = new Random();
				if (MyGame.NBATeams[team].bot_headCoach.age > (70 - rnd.Next(17)))
					MyGame.NBATeams[team].bot_headCoach.ne_prodlit = true;
				// Here the English branch comes first; the Russian branch follows in the else, the
				// reverse of the manager and personal cases.
				if (eng)
				{
					if (MyGame.NBATeams[team].bot_headCoach.ne_prodlit)
					{
						MessageBox.Show("The head coach doesn't wish to extend the contract with club", "");
						return;
					}
					string text = " years";
					if (years == 1)
						text = " year";
					DialogResult t = MessageBox.Show("The head coach requirement : " + wage + " m $ per year for " + years + text + "\r\n\t\t   Confirm ?", "", MessageBoxButtons.YesNo);

					if (t == DialogResult.No)
					{
						MyGame.NBATeams[team].bot_headCoach.zadolbali -= 4;
						if (MyGame.NBATeams[team].bot_headCoach.zadolbali < 1)
							MyGame.NBATeams[team].bot_headCoach.ne_prodlit = true;
					}
					else
					{
						MyGame.NBATeams[team].bot_headCoach.years += years;
						MyGame.NBATeams[team].bot_headCoach.wage = (double)wage;
						Zapolnitel();
					}
				}
				else
				{
					if (MyGame.NBATeams[team].bot_headCoach.ne_prodlit)
					{
						MessageBox.Show("Тренер не хочет продлевать контракт с клубом.", "Отказ");
						return;
					}
					string text = " года";
					if (years == 1)
						text = " год";
					else if (years == 5 || years == 6 || years == 7 || years == 8 || years == 9)
						text = " лет";
					DialogResult t = MessageBox.Show("Условие тренера : " + wage + " млн.$ ежегодно сроком на " + years + text + "\r\n\t         Принять ?", "Подтверждение", MessageBoxButtons.YesNo);

					if (t == DialogResult.No)
					{
						MyGame.NBATeams[team].bot_headCoach.zadolbali -= 4;
						if (MyGame.NBATeams[team].bot_headCoach.zadolbali < 1)
							MyGame.NBATeams[team].bot_headCoach.ne_prodlit = true;
					}
					else
					{
						MyGame.NBATeams[team].bot_headCoach.years += years;
						MyGame.NBATeams[team].bot_headCoach.wage = (double)wage;
						Zapolnitel();
					}
				}
			}
			else if (dataGridView3.CurrentRow.Index > 2)
			{
				// Same flow as the manager and head coach cases, applied to personal[row - 3].
				short years = (short)MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].want_years();
				decimal wage = Convert.ToDecimal(MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].wageWant() + MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].wageWant() / 3.0);
				wage = Decimal.Round(wage, 2);
				Random rnd = new Random();
				if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].age > (70 - rnd.Next(17)))
					MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].ne_prodlit = true;
				if (!eng)
				{
					if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].ne_prodlit)
					{
						MessageBox.Show(MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].fullName() + " не хочет продлевать контракт с клубом.", "Отказ");
						return;
					}
					string text = " года";
					if (years == 1)
						text = " год";
					else if (years == 5 || years == 6 || years == 7 || years == 8 || years == 9)
						text = " лет";
					DialogResult t = MessageBox.Show("Условие : " + wage + " млн.$ ежегодно сроком на " + years + text + "\r\n\t Принять ?", "Подтверждение", MessageBoxButtons.YesNo);
					if (t == DialogResult.No)
					{
						MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].zadolbali -= 4;
						if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].zadolbali < 1)
							MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].ne_prodlit = true;
					}
					else
					{
						MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].years += years;
						MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].wage = (double)wage;
						Zapolnitel();
					}
				}
				else
				{
					if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].ne_prodlit)
					{
						MessageBox.Show(MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].fullName() + " doesn't wish to extend the contract with club", "");
						return;
					}
					string text = " years";
					if (years == 1)
						text = " year";
					DialogResult t = MessageBox.Show("Requirement : " + wage + " m $ per year for " + years + text + "\r\n\t           Confirm ?", "", MessageBoxButtons.YesNo);
					if (t == DialogResult.No)
					{
						MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].zadolbali -= 4;
						if (MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].zadolbali < 1)
							MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].ne_prodlit = true;
					}
					else
					{
						MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].years += years;
						MyGame.NBATeams[team].personal[dataGridView3.CurrentRow.Index - 3].wage = (double)wage;
						Zapolnitel();
					}
				}
			}
		}
		/// <summary>
		/// Enforces at most one sixth man on the roster. The current player's flag is toggled
		/// first, and when the box becomes checked all 15 roster slots are counted, skipping nulls.
		/// A count above one means another player already had the flag, so the toggle is reverted
		/// and a warning is shown.
		/// </summary>
		private void SixthChanged(object sender, System.EventArgs e)
		{
			currentPl.sixth = !currentPl.sixth;
			if (!sixth_man.Checked)
				return;
			int i, k = 0;
			// The count includes currentPl itself, since its flag was already set above; so k of 1
			// means it is the only sixth man.
			for (i = 0; i < 15; i++)
				if (MyGame.NBATeams[team].roster[i] != null && MyGame.NBATeams[team].roster[i].sixth)
					k++;
			if (k > 1)
			{
				currentPl.sixth = !currentPl.sixth;
				string text;
				text = (!this.eng) ? "В команде может быть только один шестой игрок" : "In a team there can be only an one sixth man";
				System.Windows.Forms.MessageBox.Show(text);
			}
		}

		/// <summary>
		/// On disposal, DisposeComponents runs inside try so that base.Dispose(true) still runs in
		/// finally if it throws. When disposing is false, only the base class is called.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try{
					DisposeComponents();
				}
				finally{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
