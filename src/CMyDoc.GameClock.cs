using System;
using System.Management;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlTypes;
using System.Xml.Serialization;

namespace TBM2010 {
	public partial class CMyDoc : IDisposable
	{
		// проверяет, не закончился ли период, игра или время на атаку, и возвращает код
		// пояснения к кодам:
		// d=0 - игра продолжается,
		// d=1 - окончание четверти или овертайма, игра продолжается,
		// d=2 - основное время матча и овертайм закончились
		// d=3 - время для атаки истекло, нужно отдать мяч соперникам
		public int End_game(CPlayer pl)
		{
			// Return code, with the method's own header comment: 0 means play goes on, 1 means a
			// quarter or overtime ended, 2 means the match is over, 3 means the shot clock ran
			// out. The caller acts on this value, so a new branch must pick one of these four.
			int d;
			// coin is drawn once per call, even when nothing has ended. It only picks one of two
			// phrasings for the same outcome, and the outcome itself never depends on it.
			int coin = rand.Next(2);
			string next_quat;
			// The Russian and English chains test the same conditions in the same order. A change
			// to a threshold or to the order of branches must be made in both, or the two
			// languages will report different results.
			if (eng == false)
			{
				// выбор строки в зависимости от счёта и случайного числа
				if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points > away_t.g_points && coin == 0)
				{
					// Quarter-end branches need quat < 4, so only quarters 1 to 3 land here. They
					// stop the game briefly with code 1 and turn on both the substitution and
					// strategy buttons, but only when ekran is set, because the buttons are only
					// touched when there is a screen.
					S(""+quat+"-я четверть закончилась. "+home_t.name+" ведут в счёте.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d = 1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points > away_t.g_points && coin == 1)
				{
					S("Конец "+quat+"-й четверти . Впереди хозяева.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d = 1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points < away_t.g_points && coin == 0)
				{
					S(""+quat+"-я четверть закончилась. "+away_t.name+" ведут в счёте.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d = 1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points < away_t.g_points && coin == 1)
				{
					S("Конец "+quat+"-й четверти . Впереди гости.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d = 1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points == away_t.g_points && coin == 0)
				{
					S(""+quat+"-я четверть закончилась. Счёт равный.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d = 1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points == away_t.g_points && coin == 1)
				{
					S("Конец "+quat+"-й четверти . Ничья.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d = 1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat == 4 && home_t.g_points == away_t.g_points)
				{
					// A tie after the fourth quarter, or after any later period, is never caught
					// by the match-over branches, because every one of them needs a strict leader.
					// So this branch, and the overtime branch further down, are the only ways a
					// tie at quat >= 4 leads to code 1.
					S("Конец основного времени. Овертайм.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d = 1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 0)
				{
					// Match-end branches need quat >= 4 together with a strict leader, and they go
					// from the widest margin to the narrowest. If the order changed, for example
					// putting > +10 before > +30, a 35-point win would get the weaker text. These
					// branches never turn the buttons back on.
					S("Игра окончена. Гости были разгромлены.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 1)
				{
					// The last digit of the margin sets the Russian plural form of "очко". A digit
					// of 1 gives "очко", 2 to 4 give "очка", and anything else falls through to
					// "очков". For example, a margin of 41 gives 41 % 10 = 1, so the text reads
					// "41 очко".
					S("Конец игры. "+home_t.name+" разгромили "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очко.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 2)
				{
					S("Конец игры. "+home_t.name+" разгромили "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 3)
				{
					S("Конец игры. "+home_t.name+" разгромили "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 4)
				{
					S("Конец игры. "+home_t.name+" разгромили "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 1)
				{
					// This branch catches the last digits 0 and 5 to 9, such as a margin of 35,
					// and prints "очков".
					S("Конец игры. "+home_t.name+" разгромили "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очков.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 0)
				{
					S("Игра закончилась уверенной победой хозяев.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 1)
				{
					S("Конец игры. "+home_t.name+" уверенно побеждают "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очко.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 2)
				{
					S("Конец игры. "+home_t.name+" уверенно побеждают "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 3)
				{
					S("Конец игры. "+home_t.name+" уверенно побеждают "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 4)
				{
					S("Конец игры. "+home_t.name+" уверенно побеждают "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 1)
				{
					S("Конец игры. "+home_t.name+" уверенно побеждают "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очков.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 10 && coin == 0)
				{
					S("Заслуженная победа хозяев. Конец игры.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 10 && coin == 1)
				{
					// The > +10 and plain-lead branches have no last-digit split, so they always
					// print "очков". For example, a margin of 12 reads "12 очков".
					S("Конец игры. "+home_t.name+" заслуженно побеждают "+away_t.name+" с разницей в "+(home_t.g_points - away_t.g_points)+" очков.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points && coin == 0)
				{
					S("В принципиальном поединке побеждают хозяева.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points && coin == 1)
				{
					S("Конец игры. "+home_t.name+" в принципиальном пооединке побеждают "+away_t.name+".");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 0)
				{
					S("Игра окончена. Хозяева были разгромлены.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 1)
				{
					// The margin is away minus home, which is positive on this side. That keeps %
					// 10 from being negative, since C# % takes the sign of the left operand.
					S("Конец игры. "+away_t.name+" разгромили "+home_t.name+" с разницей в "+(away_t.g_points - home_t.g_points)+" очко.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 2)
				{
					S("Конец игры. "+away_t.name+" разгромили "+home_t.name+" с разницей в "+(away_t.g_points - home_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 3)
				{
					S("Конец игры. "+away_t.name+" разгромили "+home_t.name+" с разницей в "+(away_t.g_points - home_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 4)
				{
					S("Конец игры. "+away_t.name+" разгромили "+home_t.name+" с разницей в "+(away_t.g_points - home_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 1)
				{
					S("Конец игры. "+away_t.name+" разгромили "+home_t.name+" с разницей в "+(away_t.g_points - home_t.g_points)+" очков.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 0)
				{
					S("Игра закончилась уверенной победой гостей.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 1)
				{
					S("Конец игры. "+away_t.name+" уверенно побеждают "+home_t.name+" с разницей в "+(-home_t.g_points + away_t.g_points)+" очко.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 2)
				{
					S("Конец игры. "+away_t.name+" уверенно побеждают "+home_t.name+" с разницей в "+(-home_t.g_points + away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 3)
				{
					S("Конец игры. "+away_t.name+" уверенно побеждают "+home_t.name+" с разницей в "+(-home_t.g_points + away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 4)
				{
					S("Конец игры. "+away_t.name+" уверенно побеждают "+home_t.name+" с разницей в "+(-home_t.g_points + away_t.g_points)+" очка.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 1)
				{
					S("Конец игры. "+away_t.name+" уверенно побеждают "+home_t.name+" с разницей в "+(-home_t.g_points + away_t.g_points)+" очков.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 10 < away_t.g_points && coin == 0)
				{
					S("Заслуженная победа гостей. Конец игры.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 10 < away_t.g_points && coin == 1)
				{
					S("Конец игры. "+away_t.name+" заслуженно побеждают "+home_t.name+" с разницей в "+(-home_t.g_points + away_t.g_points)+" очков.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points < away_t.g_points && coin == 0)
				{
					S("В принципиальном поединке побеждают гости.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points < away_t.g_points && coin == 1)
				{
					S("Конец игры. "+away_t.name+" в принципиальном пооединке побеждают "+home_t.name+".");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat > 4 && home_t.g_points == away_t.g_points)
				{
					// quat - 4 is the overtime number. For example, quat = 6 gives "Конец 2
					// овертайма". Only a tie reaches this branch, because any leader at quat >= 4
					// was already caught above.
					S("Конец "+(quat-4)+" овертайма. Счёт по-прежнему равный.");
					d = 1;
				}
				else if ((mt.minute != 0 || mt.second != 0) && mt.shot == 0)
				{
					S("Время на атаку истекло. Мяч переходит команде-сопернику");
					// The turnover is charged to the player passed in and to that player's team,
					// found by indexing NBATeams with myTeam. So pl must not be null, and myTeam
					// must be a valid index.
					pl.st_turnover++;
					// обновить данные о турноверах
					NBATeams[pl.myTeam].g_turnov++;
					// Only the substitution button comes back on after a shot-clock turnover. The
					// strategy button stays as it was.
					if (ekran != null) {
						but_subs.Enabled = true;}
					d = 3;
				}
				else
				{
					// Code 0 is also returned when the clock reads 0:00 in a case no branch above
					// covers.
					d = 0;
				}
			}
			else // если включён английский
			{
				// пояснение: st,nd,rd и th - окончания в английских порядковых числительных,
				// 1st, 2nd, 3rd - как это записывается в английском языке.
				next_quat = "st";
				// The suffix is worked out from quat alone: 1 gives "st", 2 gives "nd", 3 gives
				// "rd", and 4 or more gives "th". It is only used in the quarter-end lines, where
				// quat is 1 to 3.
				if (quat == 2)
					next_quat = "nd";
				if (quat == 3)
					next_quat = "rd";
				if (quat > 3)
					next_quat = "th";
				if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points > away_t.g_points && coin == 0) // если конец первой, второй или третьей четверти и хозяева ведут в счёте - выбрать код 1
				{
					S(""+quat+next_quat+" quarter is ended. "+home_t.name+" lead in the score.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d =  1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points > away_t.g_points && coin == 1) // если конец первой, второй или третьей четверти и хозяева ведут в счёте - выбрать код 1
				{
					S("End of the "+quat+next_quat+" quarter. The home team leads.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d =  1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points < away_t.g_points && coin == 0) // если конец первой, второй или третьей четверти и гости ведут в счёте - выбрать код 1
				{
					S(""+quat+next_quat+" quarter is over. "+away_t.name+" lead in the score.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d =  1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points < away_t.g_points && coin == 1) // если конец первой, второй или третьей четверти и гости ведут в счёте - выбрать код 1
				{
					S("End of the "+quat+next_quat+" quarter. The away team leads.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d =  1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points == away_t.g_points && coin == 0) // если конец первой, второй или третьей четверти и команды заработали одинаковое количество очков - выбрать код 1
				{
					S(""+quat+next_quat+" quarter is over. The score is tied.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d =  1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat < 4 && home_t.g_points == away_t.g_points && coin == 1) // если конец первой, второй или третьей четверти и команды заработали одинаковое количество очков - выбрать код 1
				{
					S("End of the "+quat+next_quat+" quarter. Drawn game.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d =  1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat == 4 && home_t.g_points == away_t.g_points) // если конец четвёртой четверти и были набраны одинаковые очки - выбрать код 1
				{
					S("End of the fourth quarter. Overtime.");
					if (ekran != null) {
						but_subs.Enabled = true;
						but_strat.Enabled = true;}
					d =  1;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 0) // если конец матча и хозяева обошли соперника больше чем на 30 очков - выбрать код 2
				{
					S("The game is over. The away team has been crushed.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 1) // если конец матча, хозяева обошли соперника больше чем на 30 очков и последняя цифра в разнице - единица, то выбрать код 2
				{
					// In English only a last digit of 1 gets its own wording. For example, a
					// margin of 31 reads "31-point difference", and every other margin reads "up
					// by N points".
					S("End of the game. "+home_t.name+" have crushed "+away_t.name+" with the "+(home_t.g_points - away_t.g_points)+"-point difference.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 30 && coin == 1) // если конец матча и хозяева обошли соперника больше чем на 30 очков - выбрать код 2
				{
					S("End of the game. "+home_t.name+" have crushed "+away_t.name+" up by "+(home_t.g_points - away_t.g_points)+" points.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 0) // если конец матча и хозяева обошли соперника больше чем на 20 очков - выбрать код 2
				{
					S("The game is ended by the confident victory of the home team.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 1 && ((home_t.g_points - away_t.g_points) % 10) == 1) // если конец матча, хозяева обошли соперника больше чем на 20 очков и последняя цифра в разнице - единица, то выбрать код 2
				{
					// "point" in the singular follows a margin such as 21 or 31, which matches the
					// singular wording the Russian side picks for a last digit of 1.
					S("End of the game. "+home_t.name+" have confidently won against "+away_t.name+" with the difference in "+(home_t.g_points - away_t.g_points)+" point.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 20 && coin == 1) // если конец матча и хозяева обошли соперника больше чем на 20 очков - выбрать код 2
				{
					S("End of the game. "+home_t.name+" have confidently won against "+away_t.name+" up by "+(home_t.g_points - away_t.g_points)+" points.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 10 && coin == 0) // если конец матча и хозяева обошли соперника больше чем на 10 очков - выбрать код 2
				{
					S("The deserved victory of the home team.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points + 10 && coin == 1) // если конец матча и хозяева обошли соперника больше чем на 10 очков - выбрать код 2
				{
					S("End of the game. "+home_t.name+" have deservedly won against "+away_t.name+" up by "+(home_t.g_points - away_t.g_points)+" points.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points && coin == 0) // если конец матча и хозяева немного обошли соперника - выбрать код 2
				{
					S("The principle duel is won by the home team.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points > away_t.g_points && coin == 1) // если конец матча и хозяева немного обошли соперника - выбрать код 2
				{
					S("End of the game. "+home_t.name+" have won against "+away_t.name+" in the principal duel.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 0) // если конец матча и гости обошли соперника больше чем на 30 очков - выбрать код 2
				{
					S("The game is over. The home team has been crushed.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 1) // если конец матча, гости обошли соперника больше чем на 30 очков и последняя цифра в разнице - единица, то выбрать код 2
				{
					S("End of the game. "+away_t.name+" have crushed "+home_t.name+" with the "+(away_t.g_points - home_t.g_points)+"-point difference.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 30 < away_t.g_points && coin == 1) // если конец матча и гости обошли соперника больше чем на 30 очков - выбрать код 2
				{
					S("End of the game. "+away_t.name+" have crushed "+home_t.name+" up by "+(away_t.g_points - home_t.g_points)+" points.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 0) // если конец матча и гости обошли соперника больше чем на 20 очков - выбрать код 2
				{
					S("The game is ended by the confident victory of the away team.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 1 && ((-home_t.g_points + away_t.g_points) % 10) == 1) // если конец матча, гости обошли соперника больше чем на 20 очков и последняя цифра в разнице - единица, то выбрать код 2
				{
					S("End of the game. "+away_t.name+" have confidently won against "+home_t.name+" with the "+(-home_t.g_points + away_t.g_points)+"-point difference.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 20 < away_t.g_points && coin == 1) // если конец матча и гости обошли соперника больше чем на 20 очков - выбрать код 2
				{
					S("End of the game. "+away_t.name+" have confidently won against "+home_t.name+" up by "+(-home_t.g_points + away_t.g_points)+" points.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 10 < away_t.g_points && coin == 0) // если конец матча и гости обошли соперника больше чем на 10 очков - выбрать код 2
				{
					S("The deserved victory of the away team. End of the game.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points + 10 < away_t.g_points && coin == 1) // если конец матча и гости обошли соперника больше чем на 10 очков - выбрать код 2
				{
					S("End of the game. "+away_t.name+" have deservedly won against "+home_t.name+" with the difference in "+(-home_t.g_points + away_t.g_points)+" points.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points < away_t.g_points && coin == 0) // если конец матча и гости немного обошли соперника - выбрать код 2
				{
					S("The principal duel is won by the away team.");
					d = 2;
				}
				else if (mt.minute == 0 && mt.second == 0 && quat >= 4 && home_t.g_points < away_t.g_points && coin == 1) // если конец матча и гости немного обошли соперника - выбрать код 2
				{
					S("End of the game. "+away_t.name+" have won against "+home_t.name+" in the principal duel.");
					d = 2;
				}
				else
				{
					// The ordinal suffix is worked out again, this time for the overtime number
					// quat - 4. For example, quat = 7 gives "3rd overtime". At quat = 5 none of
					// the checks match, so it stays "st".
					next_quat = "st";
					if (quat-4 == 2) // если овертайм, и это второй овертайм
						next_quat = "nd";
					if (quat-4 == 3) // если овертайм, и это третий овертайм
						next_quat = "rd";
					if (quat-4 > 3) // если овертайм, и это четвёртый или следующий овертайм
						next_quat = "th";
					// если конец очередного овертайма и команды заработали равное число очков - выбрать код 1
					if (mt.minute == 0 && mt.second == 0 && quat > 4 && home_t.g_points == away_t.g_points)
					{
						S("End of the "+(quat-4)+next_quat+" overtime. The score is still equal.");
						d = 1;
					}
					else if ((mt.minute != 0 || mt.second != 0) && mt.shot == 0) // если время для атаки закончилось - выбрать код 3
					{
						S("Time for attack has expired. The ball passes to the opponent");
						pl.st_turnover++;
						// обновить данные о турноверах
						NBATeams[pl.myTeam].g_turnov++;
						if (ekran != null) {
							but_subs.Enabled = true;}
						d = 3;
					}
					else
					{
						d = 0;
					}
				}
			}
			// d is set on every path, so the caller always gets one of 0 to 3.
			return d;
		}
	}
}
