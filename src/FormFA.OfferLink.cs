/*
 * Handles the single link on the free-agent form. The link signs a player outright, places or
 * withdraws an offer to a free agent, or places or withdraws an offer to a free staff member. The
 * selected grid row indexes MyGame.freeAgents or MyGame.freePerconal, and the offer is read from
 * four controls: numericUpDown1 holds the first-year wage, numericUpDown2 the years,
 * numericUpDown3 the yearly growth percent, and comboBox1 the role index. Each path runs roster,
 * budget, renewal and age checks in turn, returning at the first one that fails, and then compares
 * an asking amount per year with the offered amount per year. Outcomes are written back into
 * shared state: bestPr_team, bestPr_wage, zadolbali and the team's budget_plus. Any path that does
 * not return ends by resetting the link's text and colour for the current row.
 */
using System;
using System.Windows.Forms;

namespace TBM2010
    {
     public partial class FormFA : Form 

{  
  
/// <summary>
/// Exactly one of three paths runs. The direct-signing path needs the players tab, pres false, a
/// want_wage under 1, a non-valuable agent and no standing offer. The player-offer path runs on the
/// players tab during the season or when days is above 0. The staff-offer path runs on the staff
/// tab. Every check below reads the selected agent again through dataGridView1.CurrentRow.Index, so
/// the grid row order must match the array order.
/// </summary>
void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

// Here an accepted offer moves the player to the team at once through FAtoTeam. The negotiation
// path below only records a best offer with a countdown. A bestPr_team of 50 is the value the
// withdraw branch writes, so an agent who holds any team's offer is sent to the negotiation path
// instead.
if (!pres && radioButton1.Checked && MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_wage < 1 && MyGame.freeAgents[dataGridView1.CurrentRow.Index].valuable == false && MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team == 50)
        {
// The Russian block and the English block apply the same checks in the same order. Only the
// message text differs, so a rule changed in one block must be changed in the other as well.
if (!eng)
{
         // A team can have at most 15 players: kolvo_players() above 14 means the roster is
         // already full.
         if(MyGame.NBATeams[MyGame.user.myTeam].kolvo_players() > 14)
     {
         MessageBox.Show("В Вашей команде заявлено максимальное количество игроков (15)", "Переполнение состава команды" );
         return;
     }
     int fa = 0;
     // The scan stops at the first null entry, so freeAgents must hold a null after the last
     // agent. fa counts the available agents whose best offer currently comes from the user's
     // team.
     for (int i = 0; MyGame.freeAgents[i] != null; i++)
      {
       if(MyGame.freeAgents[i].avaliable && MyGame.freeAgents[i].bestPr_team == MyGame.user.myTeam)
       {
       fa++;
       }
      }
  
     // Pending best offers count against free roster places. An agent who already holds the team's
     // offer is exempt, because his place is already counted in fa. Example: a roster of 13 with 2
     // pending offers gives 13 + 2 = 15, which is above 14, so an offer to a new agent is refused.
     if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team!=MyGame.user.myTeam && fa+MyGame.NBATeams[MyGame.user.myTeam].kolvo_players() > 14)
     {
      MessageBox.Show("Количество предложений не может превышать количества вакансий в команде","Действие невыполнимо");                  
      return;
     }
     
          // The free room is Budget_pl() minus Vse_ContrD(). The budget rules apply only when the
          // first-year wage is above that room, and the next check also skips them for wages below
          // 1.
          if(MyGame.NBATeams[MyGame.user.myTeam].Budget_pl()-MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD() < (double)numericUpDown1.Value)
         {
        if(numericUpDown1.Value >= 1)
        {       
          // A user who is president may go over the room, up to the hard ceiling below. Any other
          // user must also pass the stricter test that uses the club's free funds.
          if(MyGame.user.president)
          {
          // Hard ceiling: the offer is refused when real_free_budget() minus the wage falls below
          // minus half of limit. The message states the ceiling as limit × 1.5, rounded to one
          // decimal. Example: with limit 60 the threshold is -30 and the message shows 90.
          if(MyGame.NBATeams[MyGame.user.myTeam].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)
          {
           decimal af = decimal.Round(new decimal(MyGame.limit*1.5),1);
           MessageBox.Show(@"Корзина зарплат не должна превышать верхнего предела в "+ af +" M$.","Превышение бюджета");                  
           return;
          }
           // Within the ceiling, the president only has to confirm. The confirmation names limit,
           // rounded to one decimal, as the line beyond which clubs are charged penalties.
           decimal ah = decimal.Round(new decimal(MyGame.limit),1);
          if(MessageBox.Show("Предложенная Вами сумма не укладывается в рамки бюджета, но, как\r\nпрезидент, Вы можете самостоятельно решать подобные проблемы.\r\nПомните, что клубы, чья корзина зарплат превышает рубеж в\r\n"+ ah + " M$, будут выплачивать штрафы в конце чемпионата.\r\n\t\t\tПродолжить?",
     "Превышение бюджета", MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
         }
         else
         {if( MyGame.NBATeams[MyGame.user.myTeam].free_budget()+MyGame.NBATeams[MyGame.user.myTeam].budget/10000000 < (double)numericUpDown1.Value || MyGame.NBATeams[MyGame.user.myTeam].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)      
            {  
          // A user who is not president is refused in two cases. The first is when free_budget()
          // plus budget divided by 10000000 is less than the wage. The second is the same
          // hard-ceiling test the president faces. The refusal is shown under the bot president's
          // fullName().
          MessageBox.Show("Предложенный Вами контракт значительно превышает рамки бюджета", MyGame.NBATeams[MyGame.user.myTeam].bot_president.fullName()); 
          return;                 
            }
        // When both tests pass, the user still has to confirm through a dialog titled with the bot
        // president's name.
        if(MessageBox.Show("Предложенный Вами контракт превышает нижнюю границу корзины зарплат,\r\nно наш клуб обладает достаточными средствами, чтобы оплатить штраф.\r\n\t\t\t     Продолжить ?",
     MyGame.NBATeams[MyGame.user.myTeam].bot_president.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }                 
         }
         }
         }

      // A player whose last season was spent with this team will not re-sign on day 0. The stats
      // entry checked is index year - first_year - 1; for example, first_year 3 and year 5 give
      // index 1. The first_year < year guard keeps that index from going negative.
      if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year < MyGame.year && MyGame.freeAgents[dataGridView1.CurrentRow.Index].player_stats[MyGame.year - MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year - 1].team == MyGame.NBATeams[MyGame.user.myTeam].name && MyGame.cur_day == 0)
       {
        MessageBox.Show("Игрок не хочет продлевать контракт с Вашим клубом", "Отказ");
        return;
       }
}
else
{
         // The English block repeats every check of the Russian block above with the same
         // thresholds.
         if(MyGame.NBATeams[MyGame.user.myTeam].kolvo_players() > 14)
     {
         MessageBox.Show("Your team has a maximum quantity of players (15)", "The roster is full" );
         return;
     }
     int fa = 0;
     for (int i = 0; MyGame.freeAgents[i] != null; i++)
      {
       if(MyGame.freeAgents[i].avaliable && MyGame.freeAgents[i].bestPr_team == MyGame.user.myTeam)
       {
       fa++;
       }
      }
  

     if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team!=MyGame.user.myTeam && fa+MyGame.NBATeams[MyGame.user.myTeam].kolvo_players() > 14)
     {
      MessageBox.Show("The quantity of offers cannot exceed quantity of vacancies in a team","Action is impossible");                  
      return;
     }
     
          if(MyGame.NBATeams[MyGame.user.myTeam].Budget_pl()-MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD() < (double)numericUpDown1.Value)
         {
        if(numericUpDown1.Value >= 1)
        {       
          if(MyGame.user.president)
          {
          if(MyGame.NBATeams[MyGame.user.myTeam].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)
          {
           decimal af = decimal.Round(new decimal(MyGame.limit*1.5),1);
          MessageBox.Show("Your total team salary should not exceed the top limit of "+ af + " m $.","Salaries overflow");                  
           return;
          }
           decimal ah = decimal.Round(new decimal(MyGame.limit),1);
          if(MessageBox.Show("Your offer does not keep within salaries cap, but as the\r\nclub president you can independently solve similar problems.\r\nRemember that clubs whose salaries exceed a cap in\r\n"+ ah + " m $ will pay penalties at the season end.\r\n\t\t         Confirm ?",
     "Salaries overflow", MessageBoxButtons.YesNo) == DialogResult.No)
        {
                 return;
        }
         }
         else
         {if( MyGame.NBATeams[MyGame.user.myTeam].free_budget()+MyGame.NBATeams[MyGame.user.myTeam].budget/10000000 < (double)numericUpDown1.Value || MyGame.NBATeams[MyGame.user.myTeam].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)      
            {  
          MessageBox.Show("The contract offered by you considerably exceeds our salaries cap", MyGame.NBATeams[MyGame.user.myTeam].bot_president.fullName()); 
          return;                 
            }
        if(MessageBox.Show("The contract offered by you exceeds our cap room, but\r\nthe club possesses sufficient means to pay off penalties.\r\n\t\t    Confirm ?",
     MyGame.NBATeams[MyGame.user.myTeam].bot_president.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
          return;
        }                 
         }
         }
         }
      if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year < MyGame.year && MyGame.freeAgents[dataGridView1.CurrentRow.Index].player_stats[MyGame.year - MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year - 1].team == MyGame.NBATeams[MyGame.user.myTeam].name && MyGame.cur_day == 0)
       {
        MessageBox.Show("The player doesn't wish to extend the contract with your club", "Refusal");
        return;
       }
}
       // zarp is the asking total, summed over all want_years years, with want_percent of
       // growth applied each year. For example, 1.0 for 3 years at 10%
       // gives 1.0+1.1+1.21 = 3.31, and a one-year ask stays at 1.0.
       double zarp=0;
        // att starts at want_wage and is raised by want_percent after each year is added to zarp.
        double att=MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_wage;
        if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years>1)
        {     
        
        for(int i=0;i<MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years;i++)
        {
         zarp=zarp+att;
         att=att+att*MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_percent/100;
        }
       }
       else
       {
        zarp=att;
       }
     // The whole right-hand side is evaluated with the old zarp. Loyalty trims contr per mille,
     // and each step between the chosen role index and want_role adds or removes a quarter.
     // Example: zarp 4.0, contr 50 and a role one above the wish give 4.0 - 0.2 + 1.0 = 4.8.
     zarp=zarp-zarp*MyGame.user.contr/1000+((comboBox1.SelectedIndex - MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_role))*zarp/4;
      

       
        // god is the total the user offers, built the same way as zarp: numericUpDown1 for each of
        // numericUpDown2 years, growing by numericUpDown3 percent a year. Example: 2.0 over 2
        // years at 5% gives 2.0 + 2.1 = 4.1.
        double god=0;
        double pred_otvetZ=(double)numericUpDown1.Value;
        int ppp2=(int)numericUpDown3.Value;
        int ggg2=(int)numericUpDown2.Value;
        double pred_otvet_prog=(double)numericUpDown1.Value;
        if((int)numericUpDown2.Value>(int)1)
        {
         for(int p=0;p<ggg2;p++)
         {
          god=god+pred_otvetZ;
          pred_otvetZ=pred_otvetZ+pred_otvetZ*ppp2/100;
         }
        }
        else
        {
         god=pred_otvet_prog;
        }
      
        // per is how many years the offer runs past the player's wish. It is negative for a
        // shorter contract, and only positive values add to the ask.
        int per = (int)numericUpDown2.Value - MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years;
        if(!eng)
        {
        // The confirmation shows the wage passed through the team's Rounding, then the years and
        // the yearly percent. Answering No leaves every field unchanged.
        if (MessageBox.Show(@MyGame.NBATeams[MyGame.user.myTeam].Rounding((double)numericUpDown1.Value)+ @"*"+(int)numericUpDown2.Value+@" ("+  
          (int)numericUpDown3.Value+ @"% в год) для "+MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" - Вы уверны ?", 
                   MyGame.user.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }    
        }
        else
        {
        if (MessageBox.Show(@MyGame.NBATeams[MyGame.user.myTeam].Rounding((double)numericUpDown1.Value)+ @"*"+(int)numericUpDown2.Value+@" ("+  
      (int)numericUpDown3.Value+ @"% per year) for "+MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" - are you sure ?", 
                   MyGame.user.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }    
        }
       
        // A multi-year offer is refused when 42 minus the years is below the player's age.
        // Example: age 39 with 4 years gives 38 < 39, which is refused; 3 years gives 39, which is
        // allowed. One-year offers skip this check.
        if((int)numericUpDown2.Value>(int)1 && 42 - numericUpDown2.Value < MyGame.freeAgents[dataGridView1.CurrentRow.Index].age)
        {
        if(!eng)
        MessageBox.Show("Игрок подумывает о завершении карьеры и не примет такой долгосрочный контракт");
        else
        MessageBox.Show("The player thinks about the end of his career and will not accept such long-term contract");
        return;
        }

        
        double zar1=0;
        int fff=MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years;  
        if(per>0)
        {
        // Every year past the wish adds a tenth of the adjusted asking total. Example: zarp 4.8
        // with one extra year gives zar1 = 0.48.
        zar1=per*zarp/10;
        }
        
        // The comparison is per year: the ask (zarp + zar1) / want_years against god / offered
        // years. Example: (4.8 + 0.48) / 2 = 2.64 against 2.5 for 3 years at 0% = 2.5, so the
        // offer is rejected.
        if(zarp/fff + zar1/fff <= god/(int)numericUpDown2.Value  )
        {
          if(!eng)
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" принимает Ваше предложение");
          else
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" accepts your offer");
          // Both the current contract fields and the prev_ copies get the offered terms.
          // role_in_team and prev_role both take the selected role index.
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].wage=(double)numericUpDown1.Value;
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].prev_wage=(double)numericUpDown1.Value;
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].percent=(int)numericUpDown3.Value;
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].prev_percent=(int)numericUpDown3.Value;
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].years=(int)numericUpDown2.Value;
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].prev_years=(int)numericUpDown2.Value;
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].prev_role=MyGame.freeAgents[dataGridView1.CurrentRow.Index].role_in_team=comboBox1.SelectedIndex;
          // The terms are written before FAtoTeam runs, so the agent moves to the team carrying
          // them.
          MyGame.FAtoTeam(dataGridView1.CurrentRow.Index,MyGame.user.myTeam);
          Zapolnit_FA();
        }
        else
        {
         // dd is the asking amount per year and fod is the offered amount per year. Their
         // difference picks both the patience penalty and the message.
         double dd=zarp/fff + zar1/fff;
         double fod=god/(int)numericUpDown2.Value;
         
          // The gap is measured as a share of the ask. More than 1/2 costs 5, more than 1/4 costs
          // 4, more than 1/6 costs 3, more than 1/8 costs 2, and anything smaller costs 1.
          // Example: an ask of 2.64 against 2.5 is a gap of 0.14, under 2.64 / 8 = 0.33, so it
          // costs 1.
          if(dd-fod > dd/2)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=5;
         }
         else if(dd-fod > dd/4)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=4;
         }
         else if(dd-fod > dd/6)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=3;
         }
         else if(dd-fod > dd/8)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=2;
         }
         else 
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=1;
         }
         
         // The check follows the deduction, so the offer that brings zadolbali to zero or below
         // ends talks instead of showing a gap message.
         if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali<=0)
         {
         if(!eng)
         MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" больше не желает вести с Вами переговоры");
         else
         MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" doesn't wish to carry on with you negotiations");
         return;
         }        
          
         // The messages use the same five bands as the penalty, so the user's hint matches what
         // was deducted.
         if(!eng)
         {
           if(dd-fod > dd/2)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" в шоке от Вашего предложения");
         }
         else if(dd-fod > dd/4)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" считает что Вы его не цените");
         }
         else if(dd-fod > dd/6)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" считает что достоен большего");
         }
         else if(dd-fod > dd/8)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" хотел бы несколько улучшенное предложение");
         }
         else 
         {
          MessageBox.Show(@"Немного улучшите предложение, и " + MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" его примет");
         }
         }
         else
         {
          if(dd-fod > dd/2)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" is shocked by your offer");
         }
         else if(dd-fod > dd/4)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" considers that you don't appreciate him");
         }
         else if(dd-fod > dd/6)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" considers that he is worthy greater");
         }
         else if(dd-fod > dd/8)
         {
          MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" would like a little bit improved offer");
         }
         else 
         {
          MessageBox.Show(@"A little improve the offer and " + MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" will accept it");
         }
         }
         // A rejected offer returns here, skipping the room label and the link refresh at the end.
         return;
        }
        // Reached only after a signing. It shows Budget_pl() minus Vse_ContrD(), rounded to two
        // decimals, with an English caption whatever eng is set to.
        double c = MyGame.NBATeams[MyGame.user.myTeam].Budget_pl() - MyGame.NBATeams[MyGame.user.myTeam].Vse_ContrD();
					decimal x = new decimal(c);
					x = decimal.Round(x, 2);
					label_bud.Text = @"your cap room is : " + x + " m $";
}
else
{
       
       //ФА что предложил игрок
        if (radioButton1.Checked && (season || days > 0))
        {
            // The link's current text in either language decides between withdrawing the team's
            // offer and making a new one.
            if (linkLabel1.Text == "dismiss" || linkLabel1.Text == "отказать")
                {
              if(!eng)
              {
            if (MessageBox.Show("Прекратить переговоры ?", "Подтверждение действия", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
              }
              else
              {
             if (MessageBox.Show("Do you want to stop the negotiations ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
              }
                // Withdrawing costs 5 points of zadolbali. Setting bestPr_team to 50 marks the
                // agent as having no standing offer, which is the value the direct-signing path
                // requires.
                MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=5;
                MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team = 50;
                // The withdrawn wage is taken back out of budget_plus, which the offer branch
                // below raised when the offer was recorded.
                MyGame.NBATeams[MyGame.user.myTeam].budget_plus -= MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_wage;
                MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_wage = 0;
                Zapolnit_FA();
                // The refresh is done here because the return below skips the one at the end. In
                // these nested ifs, the else belongs to the eng test.
                if (radioButton1.Checked)
                if ((dataGridView1.CurrentCell.ColumnIndex > 0) && (dataGridView1.CurrentCell.RowIndex >= 0))
                    if (!eng)
                    {
                        if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].avaliable && MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam)
                        {
                            linkLabel1.Text = "отказать";
                            linkLabel1.LinkColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            linkLabel1.Text = "предложить";
                            linkLabel1.LinkColor = System.Drawing.Color.Blue;
                        }
                    }
                    else
                    {
                        if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].avaliable && MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam)
                        {
                            linkLabel1.Text = "dismiss";
                            linkLabel1.LinkColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            linkLabel1.Text = "offer";
                            linkLabel1.LinkColor = System.Drawing.Color.Blue;
                        }
                    }

                return;
            }
            else
            {
               // A player who has already signed cannot receive offers.
               if(!MyGame.freeAgents[dataGridView1.CurrentRow.Index].avaliable)
               {
               if(!eng)
               {
                MessageBox.Show("Игрок уже подписал контракт с клубом !","Действие невыполнимо");
               }
               else
               {
                MessageBox.Show("The player has been already signed !");
               }
               return;
               }
            int nomer_L_T = MyGame.user.myTeam;
            bool dd=false;
        int bonus_T=0;
          // If the team already holds this agent's best offer, the user must agree to replace it.
          // dd then enables the no-worse-offer rule and the budget_plus refund later on.
          if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team == nomer_L_T)
      {
        if(!eng)
        {
      if( MessageBox.Show("Ваше предыдущее предложение всё ещё лучшее.\r\n\t           Сделать новое?",
                     "", MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
        } else
        {
      if( MessageBox.Show("Your previous offer still the best.\r\nWould you want to make new offer ?",
                     "", MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
        }
        dd=true;
      }
      // The 15-player limit, as in the direct path.
      if(MyGame.NBATeams[nomer_L_T].kolvo_players() > 14)
     {
        if(!eng)
        {
         MessageBox.Show("В Вашей команде заявлено максимальное количество игроков (15)", "Переполнение состава команды" );
        }
        else
        {
         MessageBox.Show("Your team has a maximum quantity of players (15)", "The roster is full" );
        }
        return;
     }
     
     // bonus_T counts available agents whose best offer is the user's team, as fa does in the
     // direct path.
     for (int i = 0; MyGame.freeAgents[i] != null; i++)
      {
       if(MyGame.freeAgents[i].avaliable && MyGame.freeAgents[i].bestPr_team == MyGame.user.myTeam)
       {
       bonus_T++;
       }
      }
          if(!eng)
          {
     // player_plus also counts against the 15 places. The inner check can fire only for an agent
     // who already holds the team's offer, because otherwise the outer test already bounds bonus_T
     // + kolvo_players() + player_plus at 14.
     if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team!=nomer_L_T && bonus_T + MyGame.NBATeams[nomer_L_T].kolvo_players() + MyGame.NBATeams[nomer_L_T].player_plus > 14)
      {
      MessageBox.Show("Количество предложений не может превышать количества вакансий в команде.","Действие невыполнимо");
      return;
      }
      else
      {
      if(MyGame.NBATeams[nomer_L_T].kolvo_players() + MyGame.NBATeams[nomer_L_T].player_plus > 14)
      {
     MessageBox.Show("Вы наняли максимальное количество свободных агентов.\r\n\t     Теперь в команде 15 игроков.", "Переполнение состава команды" );
     return;
      }
     }
     }
     else
     {
          if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team!=nomer_L_T && bonus_T + MyGame.NBATeams[nomer_L_T].kolvo_players() + MyGame.NBATeams[nomer_L_T].player_plus > 14)
      {
      MessageBox.Show("Quantity of offers cannot exceed quantity of vacancies in a team");
      return;
      }
      else
      {
      if(MyGame.NBATeams[nomer_L_T].kolvo_players() + MyGame.NBATeams[nomer_L_T].player_plus > 14)
      {
     MessageBox.Show("You have signed a maximum quantity of free agents");
     return;
      }
     }
     }
       if(!eng)
      {  
          // Unlike the direct path, the room here also subtracts budget_plus, the wages already
          // held in open best offers. Example: Budget_pl 10, Vse_ContrD 8 and budget_plus 1.5
          // leave 0.5 of room.
          if(MyGame.NBATeams[nomer_L_T].Budget_pl()-MyGame.NBATeams[nomer_L_T].Vse_ContrD()-MyGame.NBATeams[nomer_L_T].budget_plus < (double)numericUpDown1.Value)
         {
           
        if(numericUpDown1.Value >= 1)
        {
          if(MyGame.user.president)
          {
          if(MyGame.NBATeams[nomer_L_T].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)
          {
          decimal af = decimal.Round(new decimal(MyGame.limit*1.5),1);
           MessageBox.Show(@"Корзина зарплат не должна превышать верхнего предела в "+ af +" M$.","Превышение бюджета");                  
           return;
          }
         decimal ah = decimal.Round(new decimal(MyGame.limit),1);
          if(MessageBox.Show("Предложенная Вами сумма не укладывается в рамки бюджета, но как\r\nпрезидент Вы можете самостоятельно решать подобные проблемы.\r\nПомните, что клубы, чья корзина зарплат превышает рубеж в\r\n"+ ah + " M$, будут выплачивать штрафы в конце чемпионата.\r\n\t\t\tПродолжить?",
     "Превышение бюджета", MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
         }
         else
         {
          if( MyGame.NBATeams[nomer_L_T].free_budget()+MyGame.NBATeams[nomer_L_T].budget/10000000 < (double)numericUpDown1.Value || MyGame.NBATeams[nomer_L_T].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)      
            {  
          MessageBox.Show("Предложенный Вами контракт значительно превышает рамки бюджета", MyGame.NBATeams[nomer_L_T].bot_president.fullName()); 
          return;                 
            }
        if(MessageBox.Show("Предложенный Вами контракт превышает нижнюю границу корзины зарплат,\r\nно наш клуб обладает достаточными средствами, чтобы оплатить штраф.\r\n\t\t\t     Продолжить ?",
     MyGame.NBATeams[nomer_L_T].bot_president.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }                 
         }
         }
         }
      
      // The same day-0 renewal refusal as the direct path, with the same index year - first_year -
      // 1.
      if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year < MyGame.year && MyGame.freeAgents[dataGridView1.CurrentRow.Index].player_stats[MyGame.year - MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year - 1].team == MyGame.NBATeams[nomer_L_T].name && MyGame.cur_day == 0)
       {
        MessageBox.Show("Игрок не хочет продлевать контракт с Вашим клубом", "Отказ");
        return;
       }
     
      }
      else
      {
          if(MyGame.NBATeams[nomer_L_T].Budget_pl()-MyGame.NBATeams[nomer_L_T].Vse_ContrD()-MyGame.NBATeams[nomer_L_T].budget_plus < (double)numericUpDown1.Value)
         {
           
        if(numericUpDown1.Value >= 1)
        {
          if(MyGame.user.president)
          {
          if(MyGame.NBATeams[nomer_L_T].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)
          {
          decimal af = decimal.Round(new decimal(MyGame.limit*1.5),1);
       
           MessageBox.Show("Your team salaries should not exceed the top limit of "+ af + " m $.","Salaries overflow");                  
           return;
          }
         decimal ah = decimal.Round(new decimal(MyGame.limit),1);
          if(MessageBox.Show("Your offer does not keep within salaries cap, but as the\r\nclub president you can independently solve similar problems.\r\nRemember that clubs whose salaries exceed a cap in\r\n"+ ah + " m $ will pay penalties at the season end.\r\n\t\t         Confirm ?",
     "Salaries overflow", MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
         }
         else
         {
          if( MyGame.NBATeams[nomer_L_T].free_budget()+MyGame.NBATeams[nomer_L_T].budget/10000000 < (double)numericUpDown1.Value || MyGame.NBATeams[nomer_L_T].real_free_budget() - (double)numericUpDown1.Value < -(MyGame.limit)/2)      
            {  
          MessageBox.Show("The contract offered by you considerably exceeds our salaries cap", MyGame.NBATeams[nomer_L_T].bot_president.fullName()); 
          return;                 
            }
        if(MessageBox.Show("The contract offered by you exceeds our cap room, but\r\nthe club possesses sufficient means to pay off penalties.\r\n\t\t    Confirm ?",
     MyGame.NBATeams[nomer_L_T].bot_president.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }                 
         }
         }
         }
      
      if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year < MyGame.year && MyGame.freeAgents[dataGridView1.CurrentRow.Index].player_stats[MyGame.year - MyGame.freeAgents[dataGridView1.CurrentRow.Index].first_year - 1].team == MyGame.NBATeams[nomer_L_T].name && MyGame.cur_day == 0)
       {
        MessageBox.Show("The player don't wish to extend the contract with your club", "Refusal");
        return;
       }
     
      }
       // Player_want is called with the team's prestige_place before any want_ field is read.
       // Every demand used below is therefore the value after that call.
       MyGame.freeAgents[dataGridView1.CurrentRow.Index].Player_want(true,MyGame.NBATeams[nomer_L_T].prestige_place, eng);
       // After day 0, a demand above 1 is capped at 0.99 and the agent is marked valuable. That
       // flag keeps him out of the direct-signing path. An Overall() above 69 then wants a single
       // year, and anyone else wants one year less.
       if(MyGame.cur_day > 0  && MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_wage >1)
       {
         MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_wage = 0.99;
         MyGame.freeAgents[dataGridView1.CurrentRow.Index].valuable = true;
         if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].Overall()>69)
         MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years = 1;
          else if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years>1)
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years--;
       }
        // The ask is built exactly as in the direct path: growth by want_percent, a loyalty cut
        // and a role adjustment.
        double zarp=0;
        double att=MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_wage;
        if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years>1)
        {     
        
        for(int i=0;i<MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years;i++)
        {
         zarp=zarp+att;
         att=att+att*MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_percent/100;
        }
       }
       else
       {
        zarp=att;
       }
     zarp=zarp-zarp*MyGame.user.contr/1000+((comboBox1.SelectedIndex - MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_role))*zarp/4;
      

       
        double god=0;
        double pred_otvetZ=(double)numericUpDown1.Value;
        int ppp2=(int)numericUpDown3.Value;
        int ggg2=(int)numericUpDown2.Value;
        double pred_otvet_prog=(double)numericUpDown1.Value;
        if((int)numericUpDown2.Value>(int)1)
        {
         for(int p=0;p<ggg2;p++)
         {
          god=god+pred_otvetZ;
          pred_otvetZ=pred_otvetZ+pred_otvetZ*ppp2/100;
         }
        }
        else
        {
         god=pred_otvet_prog;
        }
      
        int per = (int)numericUpDown2.Value - MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years;
        if(!eng)
        {
        if (MessageBox.Show(@MyGame.NBATeams[nomer_L_T].Rounding((double)numericUpDown1.Value)+ @"*"+(int)numericUpDown2.Value+@" ("+  
          (int)numericUpDown3.Value+ @"% в год) для "+MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" - Вы уверны ?", 
                   MyGame.user.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }    
        } else
        {
        if (MessageBox.Show(@MyGame.NBATeams[nomer_L_T].Rounding((double)numericUpDown1.Value)+ @"*"+(int)numericUpDown2.Value+@" ("+  
          (int)numericUpDown3.Value+ @"% per year) for "+MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" - are you sure ?", 
                   MyGame.user.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        } 
        }   
        if(!eng)
        {
        if((int)numericUpDown2.Value>(int)1 && 42 - numericUpDown2.Value < MyGame.freeAgents[dataGridView1.CurrentRow.Index].age)
        {
        MessageBox.Show("Игрок подумывает о завершении карьеры и не примет такой долгосрочный контракт");
        return;
        }
        }
        else
        {
         if((int)numericUpDown2.Value>(int)1 && 42 - numericUpDown2.Value < MyGame.freeAgents[dataGridView1.CurrentRow.Index].age)
        {
        MessageBox.Show("The player thinks about the end of his career and will not accept such long-term contract");
        return;
        }
        }
        double zar1=0;
        int fff=MyGame.freeAgents[dataGridView1.CurrentRow.Index].want_years;  
        if(per>0)
        {
        zar1=(per*zarp/10);
        }
       
       if(!eng)
       {
        // A replacement offer must come within 5% of the stored best wage. Example: stored 2.0 and
        // a new average of 1.9 gives 1.9 × 1.05 = 1.995, which is refused; an average of 1.91
        // gives 2.0055, which is allowed.
        if ((god/ggg2 + god/ggg2/20) < MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_wage && dd)
        {
        MessageBox.Show(@"Контракт хуже предыдущего не может быть предложен игроку.", "Откат");
        return;
        }
       }
       else
       {
        if ((god/ggg2 + god/ggg2/20) < MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_wage && dd)
        {
        MessageBox.Show(@"The contract is worse than previous cannot be offered to the player", "Impossible action");
        return;
        }
       } 
        // Unlike the direct path, the penalty is applied before any decision, and the last band
        // costs 1 even when the offer meets the ask. Every offer made here therefore lowers
        // zadolbali by at least 1.
        double asd=zarp/fff + zar1/fff;
        double fod=god/ggg2; 
         if(asd-fod > asd/2)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=5;
         }
         else if(asd-fod > asd/4)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=4;
         }
         else if(asd-fod > asd/6)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=3;
         }
         else if(asd-fod > asd/8)
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=2;
         }
         else 
         {
          MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali-=1;
         }
         // Once patience runs out the offer is neither shown as under consideration nor recorded.
         if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].zadolbali<=0)
         {
             if(!eng)
             {
         MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" больше не желает вести с Вами переговоры");
             }
         else
         {
         MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" doesn't wish to carry on with you negotiations");
         }
         return;
         }
         
// This message appears whether or not the offer goes on to replace the stored best.
if(!eng)
{
MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" рассмотрит Ваше предложение");
}
else
{
 MessageBox.Show(MyGame.freeAgents[dataGridView1.CurrentRow.Index].fullName()+ @" will consider your offer");
}

// The offer is recorded only when its yearly average beats bestPr_wage. What gets stored is the
// first-year wage. Example: 2.0 for 2 years at 10% averages 2.1, which beats a stored 2.05, and
// 2.0 is then stored.
if(god/ggg2 > MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_wage)
        {
         int ppp=dataGridView1.CurrentRow.Index;
               // The team's previous reservation is refunded before the new wage is added.
               // budget_plus therefore carries only the latest wage for this agent.
               if(dd)
               MyGame.NBATeams[nomer_L_T].budget_plus -= MyGame.freeAgents[ppp].bestPr_wage;
               MyGame.freeAgents[ppp].bestPr_wage=(double)numericUpDown1.Value;
               MyGame.freeAgents[ppp].bestPr_team=nomer_L_T;
               // A new best offer restarts days_left at 4.
               MyGame.freeAgents[ppp].days_left=4;
               MyGame.NBATeams[nomer_L_T].budget_plus+=(double)numericUpDown1.Value;
               // The want_ fields are overwritten with the offered role, years and percent. The
               // checks below, and the predl_ copies, read these values.
               MyGame.freeAgents[ppp].want_role=(int)comboBox1.SelectedIndex;
               MyGame.freeAgents[ppp].want_years = (int)numericUpDown2.Value;
               MyGame.freeAgents[ppp].want_percent = (int)numericUpDown3.Value;
        // A valuable agent with an Overall() above 69 also demands a premium on top of want_wage.
        // During the season that demand is first refreshed through Player_want.
        if(MyGame.freeAgents[dataGridView1.CurrentRow.Index].valuable && MyGame.freeAgents[dataGridView1.CurrentRow.Index].Overall()>69)
         {
         if(season)
          MyGame.freeAgents[ppp].Player_want(true,MyGame.NBATeams[MyGame.MyTeam].prestige_place, eng);
         
         // For a one-year offer the base is fixed at 0.99 instead of want_wage.
         double want_att=MyGame.freeAgents[ppp].want_wage;
         if((int)numericUpDown2.Value ==1)
          want_att = 0.99;
                MyGame.freeAgents[ppp].want_role = (int)comboBox1.SelectedIndex;
                MyGame.freeAgents[ppp].want_years = (int)numericUpDown2.Value;
                MyGame.freeAgents[ppp].want_percent = (int)numericUpDown3.Value;
       
         // The premium is role × 10, minus the raise percent, plus 5 per extra year, as a percent
         // of the base. Example: base 1.0, role 2, 5% and 3 years give (20 - 5 + 10) / 100 = 0.25,
         // so an average under 1.25 sets ne_primet.
         if(god/ggg2 < want_att + (MyGame.freeAgents[ppp].want_role*10-(int)numericUpDown3.Value+((int)numericUpDown2.Value-1)*5)/100.0*want_att || (double)zarp/fff + zar1/fff > god/ggg2 )
         MyGame.freeAgents[ppp].ne_primet = true;
         else
         MyGame.freeAgents[ppp].ne_primet = false;
          }
         else
         {
         // For other agents ne_primet is set only when the per-year ask is above the offered
         // average.
         if((double)zarp/fff + zar1/fff > god/ggg2 )
         MyGame.freeAgents[ppp].ne_primet = true;
         else
         MyGame.freeAgents[ppp].ne_primet = false;
         }
         // The predl_ fields are filled only for an offer that is not flagged. They copy the want_
         // values, which at this point hold the offered terms.
         if(!MyGame.freeAgents[ppp].ne_primet)
         {
         MyGame.freeAgents[ppp].predl_perc = MyGame.freeAgents[ppp].want_percent;
         MyGame.freeAgents[ppp].predl_years = MyGame.freeAgents[ppp].want_years;
         MyGame.freeAgents[ppp].predl_role = MyGame.freeAgents[ppp].want_role;
         } 
        }
        Zapolnit_FA();
            }
        }

        //ФП контракт что предложил персонал
        else if (radioButton2.Checked)
        {
            // Withdrawing from staff costs 5 points and clears bestPr_team and bestPr_wage.
            // Nothing is subtracted from budget_plus here.
            if (linkLabel1.Text == "dismiss" || linkLabel1.Text == "отказать")
            {
                if(!eng)
                {
                if (MessageBox.Show("Прекратить переговоры ?", "Подтверждение действия", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                }
                else
                {
                if (MessageBox.Show("Do you want to stop the negotiations ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                    }
                MyGame.freePerconal[dataGridView1.CurrentRow.Index].zadolbali-=5;
                MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_team = 50;
                MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_wage = 0;
                Zapolnit_Perc();
                // The link is refreshed here because the return below skips the refresh at the
                // end.
                if (radioButton2.Checked)
                if ((dataGridView1.CurrentCell.ColumnIndex > 0) && (dataGridView1.CurrentCell.RowIndex >= 0))
                    if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].avaliable && MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam)
                    {
                        if(!eng)
                        linkLabel1.Text = "отказать";
                        else
                        linkLabel1.Text =  "dismiss";
                        linkLabel1.LinkColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        if(!eng)
                        linkLabel1.Text = "предложить";
                        else
                        linkLabel1.Text = "offer";
                        linkLabel1.LinkColor = System.Drawing.Color.Blue;
                    }

                return;
            }
            else
            {
                       // A staff member who has already signed cannot receive offers.
                       if(!MyGame.freePerconal[dataGridView1.CurrentRow.Index].avaliable)
                       {
                        if(!eng)
               {
                MessageBox.Show("Контракт уже подписан !","Действие невыполнимо");
               }
               else
               {
                MessageBox.Show("The contract is already signed !");
               }
               return;
                       }
            
            int nomer_L_T = MyGame.user.myTeam;
            bool dd=false;
        int bonus_T=0;
        // dd marks a replacement of the team's own standing offer, as in the player branch.
        if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_team == nomer_L_T)
      {
      if(!eng)
      {
      if( MessageBox.Show("Ваше предыдущее предложение всё ещё лучшее.\r\n\t           Сделать новое?",
                     "", MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
        }
      else
      {
      if( MessageBox.Show("Your previous offer still the best.\r\n\tWould you want to make new offer ?",
                     "", MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
        }
        dd=true;
      }
       // man_v and trener_v record whether the team already holds the best offer for any manager
       // candidate or any head-coach candidate. Each loop stops at the first null in freePerconal.
       bool man_v=false,trener_v=false;
          for (int i = 0; MyGame.freePerconal[i] != null; i++)
      {
       if(MyGame.freePerconal[i].manager == true && MyGame.freePerconal[i].bestPr_team == MyGame.user.myTeam)
       {
       man_v=true;
       }
      }
       for (int i = 0; MyGame.freePerconal[i] != null; i++)
      {
       if(MyGame.freePerconal[i].headCoach == true && MyGame.freePerconal[i].bestPr_team == MyGame.user.myTeam)
       {
       trener_v=true;
       }
      }
            if(!eng)
            {
    // Only one open offer is allowed per post, manager or head coach.
    if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager == true && man_v || (MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach == true && trener_v))
     {
      MessageBox.Show("Вы уже сделали предложение одному из кандидатов на этот пост.","Действие невыполнимо");
     return;
    }
   else if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager != true && MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach != true && MyGame.NBATeams[MyGame.user.myTeam].FreeSpacePers() < 1)
     {
     // Ordinary staff also need a free place in the 10-person staff, as reported by
     // FreeSpacePers().
     MessageBox.Show("В Вашей команде заявлено максимальное количество персонала (10)", "Переполнение персонала команды" );
     return;
     }
    // When the user is the manager (or, further down, the head coach), they are asked to give up
    // the post. When someone else holds it, the user is warned that the holder will be dismissed
    // with compensation. Only the first matching case is asked.
    if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager == true && MyGame.NBATeams[MyGame.user.myTeam].bot_manager != null && MyGame.NBATeams[MyGame.user.myTeam].bot_manager == MyGame.user)
    {

               if(MessageBox.Show("Вы готовы сложить полномочия менеджера и нанять новую кандидатуру ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
    }
    else  if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager == true && MyGame.NBATeams[MyGame.user.myTeam].bot_manager != null && MyGame.NBATeams[MyGame.user.myTeam].bot_manager != MyGame.user)
     {  

        if(MessageBox.Show("   В случае успешных переговоров Ваш текущий\r\nменеджер будет уволен с выплатой компенсации.\r\n\t              Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
     }
     else if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach == true && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach != null && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == MyGame.user)
     {

      if(MessageBox.Show("Вы готовы сложить полномочия тренера и нанять новую кандидатуру ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
     }
      else if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach == true && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach != null && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach != MyGame.user)
     {
     if(MessageBox.Show("В случае успешных переговоров Ваш текущий\r\nтренер будет уволен с выплатой компенсации.\r\n\t            Продолжить?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
     }
     
     }
     else
     {
    if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager == true && man_v || (MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach == true && trener_v))
     {
      MessageBox.Show("You have already made the offer on this post", "Impossible action");
     return;
    }
   else if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager != true && MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach != true && MyGame.NBATeams[MyGame.user.myTeam].FreeSpacePers() < 1)
     {
     MessageBox.Show("Your team has a maximum quantity of staff members (10)", "The staff is full" );
     return;
     }
    if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager == true && MyGame.NBATeams[MyGame.user.myTeam].bot_manager != null && MyGame.NBATeams[MyGame.user.myTeam].bot_manager == MyGame.user)
    {

               if(MessageBox.Show("Do you want to resign powers of the manager and to employ a new nominee ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
    }
    else  if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager == true && MyGame.NBATeams[MyGame.user.myTeam].bot_manager != null && MyGame.NBATeams[MyGame.user.myTeam].bot_manager != MyGame.user)
     {  

        if(MessageBox.Show("In case of successful negotiations your current manager\r\nwill be dismissed with payment of indemnification.\r\n\t\t       Confirm ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
     }
     else if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach == true && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach != null && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach == MyGame.user)
     {

      if(MessageBox.Show("Do you want to resign powers of the head coach and to employ a new nominee ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
     }
      else if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach == true && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach != null && MyGame.NBATeams[MyGame.user.myTeam].bot_headCoach != MyGame.user)
     {
     if(MessageBox.Show("In case of successful negotiations your current head coach\r\nwill be dismissed with payment of indemnification.\r\n\t\t       Confirm ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
     }
     
     }
     
     // This count covers only ordinary staff with the team's best offer. Unlike the player count,
     // it does not test avaliable.
     for (int i = 0; MyGame.freePerconal[i] != null; i++)
      {
       if(MyGame.freePerconal[i].headCoach == false && MyGame.freePerconal[i].manager == false && MyGame.freePerconal[i].bestPr_team == MyGame.user.myTeam)
       {
       bonus_T++;
       }
      }
      
   // The offers held plus the occupied places, 10 minus FreeSpacePers(), must not go above 9.
   // Example: 2 free places means 8 occupied, so 2 held offers give 10 and the offer is refused,
   // while 1 held offer gives 9 and it is allowed.
   if(!MyGame.freePerconal[dataGridView1.CurrentRow.Index].manager && !MyGame.freePerconal[dataGridView1.CurrentRow.Index].headCoach && MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_team!=nomer_L_T && bonus_T + (10-MyGame.NBATeams[MyGame.user.myTeam].FreeSpacePers()) > 9)
      {
      if(!eng)
      MessageBox.Show("Количество предложений не может превышать количества вакансий для персонала.","Действие невыполнимо");
      else
      MessageBox.Show("Quantity of offers cannot exceed quantity of staff vacancies","Impossible action");
      return;
      }
      int minim_prest1 = 2;
      double otv_selim1 = 0;
     // Integer division. Example: prestige_place 1 gives 41 / 10 + 2 = 6, and prestige_place 30
     // gives 12 / 10 + 2 = 3.
     minim_prest1 = (42 - MyGame.NBATeams[MyGame.user.myTeam].prestige_place)/10 + 2;
      // otv_selim1 is wageWant() spread over minim_prest1 years, so dividing by fff later gives
      // back wageWant() per year.
      otv_selim1 = MyGame.freePerconal[dataGridView1.CurrentRow.Index].wageWant()*minim_prest1;

       int per = (int)numericUpDown2.Value - minim_prest1;

        
        double zar1=0;
        // Staff offers have no yearly raise, so zar divided by the years is just the offered wage.
        double zar=(double)numericUpDown1.Value*(int)numericUpDown2.Value; 
       if(!eng)
       {
       if (MessageBox.Show(@MyGame.NBATeams[MyGame.user.myTeam].Rounding((double)numericUpDown1.Value)+ @"*"+(int)numericUpDown2.Value+
          @" для "+MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName()+ @" - Вы уверны ?", 
                   MyGame.user.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        } 
        }
        else
        {
        if (MessageBox.Show(@MyGame.NBATeams[MyGame.user.myTeam].Rounding((double)numericUpDown1.Value)+ @"*"+(int)numericUpDown2.Value+
          @" for "+MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName()+ @" - are you sure ?", 
                   MyGame.user.fullName(), MessageBoxButtons.YesNo) == DialogResult.No)
        {
             return;
        }
        }
        int fff=minim_prest1;  
        // Extra years raise the ask only when per is above minim_prest1 - 2, that is when the
        // years are above 2 × minim_prest1 - 2. Example: with minim_prest1 3, 5 years gives per 2
        // > 1, so zar1 = 0.2 × otv_selim1.
        if(per>(minim_prest1-2))
        {
        zar1=per*otv_selim1/10;
        }
  
  
       if(!eng)
       {
        // The same 5% no-worse-offer rule as for players, applied to the plain wage.
        if (((double)zar/(int)numericUpDown2.Value + (double)zar/(int)numericUpDown2.Value/20) < MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_wage && dd)
        {
        MessageBox.Show(@"Контракт хуже предыдущего не может быть предложен.", "Откат");
        return;
        }
       }
       else
       {
        if (((double)zar/(int)numericUpDown2.Value + (double)zar/(int)numericUpDown2.Value/20) < MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_wage && dd)
        {
        MessageBox.Show("The contract is worse than previous cannot be offered to", "Refusal");
        return;
        }
       }
       
       
      // The per-year ask is wageWant() plus zar1 / minim_prest1. It goes through the same
      // five-band penalty, so every staff offer also costs at least 1 point.
      double asd=otv_selim1/fff + zar1/fff;
      double fod=(double)zar/(int)numericUpDown2.Value;
       if(asd-fod > asd/2)
        {
        MyGame.freePerconal[dataGridView1.CurrentRow.Index].zadolbali-=5;
        }
        else if(asd-fod > asd/4)
        {
        MyGame.freePerconal[dataGridView1.CurrentRow.Index].zadolbali-=4;
        }
        else if(asd-fod > asd/6)
        {
        MyGame.freePerconal[dataGridView1.CurrentRow.Index].zadolbali-=3;
        }
        else if(asd-fod > asd/8)
        {
        MyGame.freePerconal[dataGridView1.CurrentRow.Index].zadolbali-=2;
        }
        else 
        {
        MyGame.freePerconal[dataGridView1.CurrentRow.Index].zadolbali-=1;
        }
        if(MyGame.freePerconal[dataGridView1.CurrentRow.Index].zadolbali<=0)
         {
         if(!eng)
         MessageBox.Show(MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName()+ @" больше не желает вести с Вами переговоры");
         else
         MessageBox.Show(MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName()+ @" don't wish to carry on with you negotiations");
         return;
         }
    
if(!eng)
{
MessageBox.Show(MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName()+ @" рассмотрит Ваше предложение");
}
else
{
MessageBox.Show(MyGame.freePerconal[dataGridView1.CurrentRow.Index].fullName()+ @" will consider your offer");
}

// The offer is recorded only when the wage beats the stored best. A recorded offer restarts
// days_left at 4 and stores the years.
if((double)zar/(int)numericUpDown2.Value > MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_wage)
        {
         int ppp=dataGridView1.CurrentRow.Index;
               MyGame.freePerconal[ppp].bestPr_wage=(double)numericUpDown1.Value;
               MyGame.freePerconal[ppp].bestPr_team=nomer_L_T;
               MyGame.freePerconal[ppp].days_left=4;
               MyGame.freePerconal[ppp].years = (int)numericUpDown2.Value;
              // ne_prodlit is set when the ask, using a divisor of fff+0.2, still exceeds the
              // yearly offer. It is cleared when the new best offer meets the ask, or when the
              // offer fails to become the best.
              if(otv_selim1/(fff+0.2) + zar1/fff > (double)zar/(int)numericUpDown2.Value)
               MyGame.freePerconal[ppp].ne_prodlit=true;
              else
               MyGame.freePerconal[ppp].ne_prodlit=false;
        }
        else
        {
         // An offer that does not become the best leaves the stored offer in place and clears
         // ne_prodlit.
         MyGame.freePerconal[dataGridView1.CurrentRow.Index].ne_prodlit = false;
        }
     Zapolnit_Perc();
    }
      }
}
            // Reached after a signing or any offer that did not return early. Of the two bare else
            // clauses, the first belongs to the availability test and the second to the
            // radioButton1 test, which is why the staff tab is handled there. Red "dismiss" is
            // shown when the team holds the row's best offer; otherwise blue "offer" is shown.
            if (radioButton1.Checked && (dataGridView1.CurrentCell.ColumnIndex > 0) && (dataGridView1.CurrentCell.RowIndex >= 0))
                if (MyGame.freeAgents[dataGridView1.CurrentRow.Index].avaliable && MyGame.freeAgents[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam)
                {
                    if(!eng)
                   linkLabel1.Text = "отказать" ;
                    else 
                   linkLabel1.Text = "dismiss" ;
                    linkLabel1.LinkColor = System.Drawing.Color.Red;
                }
                else
                {
                    if(!eng)
                      linkLabel1.Text = "предложить";
                      else 
                      linkLabel1.Text = "offer";
                    linkLabel1.LinkColor = System.Drawing.Color.Blue;
                }
            else if (radioButton2.Checked && (dataGridView1.CurrentCell.ColumnIndex > 0) && (dataGridView1.CurrentCell.RowIndex >= 0))
                if (MyGame.freePerconal[dataGridView1.CurrentRow.Index].avaliable && MyGame.freePerconal[dataGridView1.CurrentRow.Index].bestPr_team == MyGame.user.myTeam)
                {
                    if(!eng)
                  linkLabel1.Text = "отказать";
                    else  
                  linkLabel1.Text = "dismiss" ;
                    linkLabel1.LinkColor = System.Drawing.Color.Red;
                }
                else
                {
                    if(!eng)
                    linkLabel1.Text =  "предложить";
                    else 
                    linkLabel1.Text =  "offer";
                    linkLabel1.LinkColor = System.Drawing.Color.Blue;
                }
        }

    }
    }
