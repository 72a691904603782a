/*
 * Turns a player's hidden ratings into noisy scout estimates, posts them as inbox messages, and
 * keeps the raw ratings inside their ranges. PotencScout sums the five potential pools and adds or
 * subtracts noise that shrinks as the scout's potenc value rises. It maps the result to a six-step
 * label in sc_potenc. RatingScout builds a noisy sc_ copy of each rating, finds the rostered or
 * free-agent player closest to that copy, and reports the match with ScoutOverall, which reads
 * only the sc_ fields RatingScout has just filled. Prover_Rat clamps ratings and moves each clamp
 * into the matching potential pool.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TBM2010
{
	public partial class CPlayer : IDisposable
	{
//-----------------------------------------------------

		public void PotencScout
		(CPersonal myPotScout)
		{
			// eng selects the English text over the Russian text for every label and message
			// below.
			bool eng=CMyDoc.MyGame.eng;
			// i ends up as a tier code: 3, 2 and 1 for the three top labels and 0 for the other
			// three. Every branch below overwrites the starting value, and i later picks the
			// prospect message.
			int i=10000;
			int val=0;

			Random	r=new Random();
			// A coin flip decides whether the noise is added or subtracted. Its size is twice a
			// draw in 0..99-potenc, so a better scout errs less, and potenc 100 gives Next(0),
			// which returns 0. Example: pools summing to 260 with potenc 70 give r.Next(30)*2 in
			// 0..58, so val lands between 202 and 318.
			if(r.Next(2)==0)
				val=offpot+defpot+tecpot+phipot+menpot+r.Next(100-myPotScout.potenc)*2;
			else
				val=offpot+defpot+tecpot+phipot+menpot-r.Next(100-myPotScout.potenc)*2;
			// Thresholds are checked from the top down, so the first one passed wins. Example: val
			// 318 fails >349 and passes >299, giving the Superstar label with i=2.
			if(val>349)
			{
				if(!eng) sc_potenc="Живая Легенда";
				else sc_potenc="Live Legend";
				i=3;
			}
			else if(val>299)
			{
				if(!eng) sc_potenc="Суперзвезда";
				else sc_potenc="Superstar";
				i=2;
			}
			else if(val>249)
			{
				if(!eng) sc_potenc="Звезда";
				else sc_potenc="Star";
				i=1;
			}
			else if(val>199)
			{
				if(!eng) sc_potenc="Высокий";
				else sc_potenc="High";
				i=0;
			}
			else if(val>149)
			{
				if(!eng) sc_potenc="Средний";
				else sc_potenc="Medium";
				i=0;
			}
			else
			{
				if(!eng) sc_potenc="Низкий";
				else sc_potenc="Low";
				i=0;
			}
			// Reference search: fa is true only if this exact object sits in the free-agent array.
			CPlayer[] ga=CMyDoc.MyGame.freeAgents;
			bool fa=false;
			for(int j=0;j<ga.Length;j++)
			{
				if(ga[j]==this)
				{
					fa=true;
					break;
				}
			}
			string teamName;
			// Players on a team, or listed as free agents, get a plain report naming where they
			// play. A player with myTeam 50 who is not in the free-agent list falls through to the
			// prospect texts below, which name his nation instead.
			if(myTeam!=50||fa==true)
			{
				if(!eng) teamName="Свободных Агентов";
				else teamName="free agents";
				// The own-team test comes before the myTeam!=50 test, so the user's own players
				// get the "our team" wording rather than their team's full name.
				if(myTeam==CMyDoc.MyGame.MyTeam)
				{
					if(!eng) teamName="нашей команды";
					else teamName="our team";
				}
				else if(myTeam!=50)
				{
					teamName="the "+CMyDoc.MyGame.NBATeams[myTeam].fullName();
				}
				// The first string is the category word, the second is the scout's name with a
				// role tag, and the third is the report body, which quotes sc_potenc.
				if(!eng) CMyDoc.MyGame.MessageAdd("Селекция",myPotScout.fullName()+" (скаут)","По Вашему запросу было проведено исследование потенциала "+fullName()+" ("+position()+") из "+teamName+". Изучив статистику, физическую форму и моральное состояние, я оцениваю его потенциал как '"+sc_potenc+"'.");
				else CMyDoc.MyGame.MessageAdd("Scouting",myPotScout.fullName()+" (scout)","Scouting of potential of "+fullName()+" ("+position()+") from "+teamName+" has been made by your inquiry. I investigated statistics, the physical form and his morale and as a matter of record I estimate his potential as '"+sc_potenc+"'.");
			}
			else if(i==0)
			{
				// High, Medium and Low share this prospect text, which quotes sc_potenc. Tiers 1
				// to 3 get their own texts, which spell out the label inside the wording.
				if(!eng) CMyDoc.MyGame.MessageAdd("Селекция",myPotScout.fullName()+" (скаут)","По Вашему запросу было проведено исследование игрового потенциала и перспектив молодого игрока "+fullName()+" ("+position()+") из "+nation+". Посетив несколько последних матчей и открытых тренировок с его участием, я могу охарактеризовать его потенциал как '"+sc_potenc+"'.");
				else CMyDoc.MyGame.MessageAdd("Scouting",myPotScout.fullName()+" (scout)","Scouting of play potential and prospects of young player "+fullName()+" ("+position()+") from "+nation+" has been researched by your inquiry. I have visited some last matches and open trainings with his participation and as a matter of record I can characterise his potential as '"+sc_potenc+"'.");
			}
			else if(i==1)
			{
				// Tier 1 is the Star label. Like tiers 2 and 3, this text does not read sc_potenc.
				if(!eng) CMyDoc.MyGame.MessageAdd("Селекция",myPotScout.fullName()+" (скаут)","Я только что вернулся с последнего матча студенческого чемпионата ("+nation+") с участием "+fullName()+" ("+position()+"). Юноша полностью выкладывается в игре, с усердием тренируется и внимательно слушает тренера. Думаю, перед нами будущая 'Звезда' лиги.");
				else CMyDoc.MyGame.MessageAdd("Scouting",myPotScout.fullName()+" (scout)","I have just returned from last match of the student championship of "+nation+" with "+fullName()+"'s ("+position()+") participation. This young man gives all the best to game, assiduously trains and attentively listens to the coach. I think, in front of us the future 'Star' of the league !");
			}
			else if(i==2)
			{
				if(!eng) CMyDoc.MyGame.MessageAdd("Селекция",myPotScout.fullName()+" (скаут)",fullName()+" ("+position()+") из "+nation+" поражает своими перспективами. Изучив его игровую статистику, я не мог не обратить внимание, что молодой игрок прибавляет от года к году во всех компонентах игры. Его трудолюбие и любовь к игре неисчерпаемы. Дайте ему время, и он станет 'Суперзвездой' с мировым именем.");
				else CMyDoc.MyGame.MessageAdd("Scouting",myPotScout.fullName()+" (scout)",fullName()+" ("+position()+") from "+nation+" amazes with the prospects. Having investigated his game stats, I should pay attention that the young player adds year by year in all components of game. His diligence and love to game are inexhaustible. Give him time and he becomes the 'Superstar' with a world name !");
			}
			else if(i==3)
			{
				if(!eng) CMyDoc.MyGame.MessageAdd("Селекция",myPotScout.fullName()+" (скаут)","Такие игроки, как "+fullName()+" ("+position()+") из "+nation+", рождаются раз в десять лет и только для того, чтобы играть в баскетбол. Их карьера только начинается, а статистики уже подготавливают место в 'Зале Славы'. Игрок, чьё имя ассоциируется со всей лигой, носит гордый статус 'Живая Легенда'. Я думаю, что в будущем "+fullName()+" станет именно таким Игроком! Ни в коем случае не упускайте его из виду.");
				else CMyDoc.MyGame.MessageAdd("Scouting",myPotScout.fullName()+" (scout)","Such players as "+fullName()+" ("+position()+") from "+nation+", are born once in ten years and only to play basketball. Their career only begins, but statisticans already prepare a place in the 'Hall of Fame'. The player, whose name associates with all league, carries the proud status the 'Live Legend'. I think that "+fullName()+" will become such player in the future ! In no event do not lose track of him !");
			}
		}

//-----------------------------------------------------

		public void RatingScout
		(CPersonal myRatScout)
		{
			// Starts null and is replaced by the first non-null player scanned. The largest
			// possible distance is 26*99=2574, which is below the 10000 that min_razn starts at.
			CPlayer min = null;

			// One generator serves all 52 draws below: a coin and a size for each of the 26
			// estimates.
			Random rand=new Random();
			// Every estimate follows this pattern: a coin flip picks the sign, and the offset is a
			// draw in 0..99-ratings. Example: inside 70 with a ratings value of 80 gives an offset
			// of 0..19, so the estimate lies between 51 and 89.
			if(rand.Next(2)==0)
				sc_inside=inside-rand.Next(100-myRatScout.ratings);
			else
				sc_inside=inside+rand.Next(100-myRatScout.ratings);
			// The clamp holds the estimate to 0..99. Example: inside 95 plus an offset of 19 gives
			// 114, which is stored as 99.
			if(sc_inside<0)
				sc_inside=0;
			else if(sc_inside>99)
				sc_inside=99;

			if(rand.Next(2)==0)
				sc_fg=fg-rand.Next(100-myRatScout.ratings);
			else
				sc_fg=fg+rand.Next(100-myRatScout.ratings);
			if(sc_fg<0)
				sc_fg=0;
			else if(sc_fg>99)
				sc_fg=99;

			if(rand.Next(2)==0)
				sc_n3pts=n3pts-rand.Next(100-myRatScout.ratings);
			else
				sc_n3pts=n3pts+rand.Next(100-myRatScout.ratings);
			if(sc_n3pts<0)
				sc_n3pts=0;
			else if(sc_n3pts>99)
				sc_n3pts=99;

			if(rand.Next(2)==0)
				sc_ft=ft-rand.Next(100-myRatScout.ratings);
			else
				sc_ft=ft+rand.Next(100-myRatScout.ratings);
			if(sc_ft<0)
				sc_ft=0;
			else if(sc_ft>99)
				sc_ft=99;

			if(rand.Next(2)==0)
				sc_dunk=dunk-rand.Next(100-myRatScout.ratings);
			else
				sc_dunk=dunk+rand.Next(100-myRatScout.ratings);
			if(sc_dunk<0)
				sc_dunk=0;
			else if(sc_dunk>99)
				sc_dunk=99;

			if(rand.Next(2)==0)
				sc_offReb=offReb-rand.Next(100-myRatScout.ratings);
			else
				sc_offReb=offReb+rand.Next(100-myRatScout.ratings);
			if(sc_offReb<0)
				sc_offReb=0;
			else if(sc_offReb>99)
				sc_offReb=99;

			if(rand.Next(2)==0)
				sc_defReb=defReb-rand.Next(100-myRatScout.ratings);
			else
				sc_defReb=defReb+rand.Next(100-myRatScout.ratings);
			if(sc_defReb<0)
				sc_defReb=0;
			else if(sc_defReb>99)
				sc_defReb=99;

			if(rand.Next(2)==0)
				sc_posit=posit-rand.Next(100-myRatScout.ratings);
			else
				sc_posit=posit+rand.Next(100-myRatScout.ratings);
			if(sc_posit<0)
				sc_posit=0;
			else if(sc_posit>99)
				sc_posit=99;

			if(rand.Next(2)==0)
				sc_steal=steal-rand.Next(100-myRatScout.ratings);
			else
				sc_steal=steal+rand.Next(100-myRatScout.ratings);
			if(sc_steal<0)
				sc_steal=0;
			else if(sc_steal>99)
				sc_steal=99;

			if(rand.Next(2)==0)
				sc_block=block-rand.Next(100-myRatScout.ratings);
			else
				sc_block=block+rand.Next(100-myRatScout.ratings);
			if(sc_block<0)
				sc_block=0;
			else if(sc_block>99)
				sc_block=99;

			if(rand.Next(2)==0)
				sc_defAw=defAw-rand.Next(100-myRatScout.ratings);
			else
				sc_defAw=defAw+rand.Next(100-myRatScout.ratings);
			if(sc_defAw<0)
				sc_defAw=0;
			else if(sc_defAw>99)
				sc_defAw=99;

			if(rand.Next(2)==0)
				sc_speed=speed-rand.Next(100-myRatScout.ratings);
			else
				sc_speed=speed+rand.Next(100-myRatScout.ratings);
			if(sc_speed<0)
				sc_speed=0;
			else if(sc_speed>99)
				sc_speed=99;

			if(rand.Next(2)==0)
				sc_agil=agil-rand.Next(100-myRatScout.ratings);
			else
				sc_agil=agil+rand.Next(100-myRatScout.ratings);
			if(sc_agil<0)
				sc_agil=0;
			else if(sc_agil>99)
				sc_agil=99;

			if(rand.Next(2)==0)
				sc_jump=jump-rand.Next(100-myRatScout.ratings);
			else
				sc_jump=jump+rand.Next(100-myRatScout.ratings);
			if(sc_jump<0)
				sc_jump=0;
			else if(sc_jump>99)
				sc_jump=99;

			if(rand.Next(2)==0)
				sc_fat=fat-rand.Next(100-myRatScout.ratings);
			else
				sc_fat=fat+rand.Next(100-myRatScout.ratings);
			if(sc_fat<0)
				sc_fat=0;
			else if(sc_fat>99)
				sc_fat=99;

			if(rand.Next(2)==0)
				sc_hard=hard-rand.Next(100-myRatScout.ratings);
			else
				sc_hard=hard+rand.Next(100-myRatScout.ratings);
			if(sc_hard<0)
				sc_hard=0;
			else if(sc_hard>99)
				sc_hard=99;

			if(rand.Next(2)==0)
				sc_pass=pass-rand.Next(100-myRatScout.ratings);
			else
				sc_pass=pass+rand.Next(100-myRatScout.ratings);
			if(sc_pass<0)
				sc_pass=0;
			else if(sc_pass>99)
				sc_pass=99;

			if(rand.Next(2)==0)
				sc_drib=drib-rand.Next(100-myRatScout.ratings);
			else
				sc_drib=drib+rand.Next(100-myRatScout.ratings);
			if(sc_drib<0)
				sc_drib=0;
			else if(sc_drib>99)
				sc_drib=99;

			if(rand.Next(2)==0)
				sc_passCre=passCre-rand.Next(100-myRatScout.ratings);
			else
				sc_passCre=passCre+rand.Next(100-myRatScout.ratings);
			if(sc_passCre<0)
				sc_passCre=0;
			else if(sc_passCre>99)
				sc_passCre=99;

			if(rand.Next(2)==0)
				sc_dunkCre=dunkCre-rand.Next(100-myRatScout.ratings);
			else
				sc_dunkCre=dunkCre+rand.Next(100-myRatScout.ratings);
			if(sc_dunkCre<0)
				sc_dunkCre=0;
			else if(sc_dunkCre>99)
				sc_dunkCre=99;

			if(rand.Next(2)==0)
				sc_avoid=avoid-rand.Next(100-myRatScout.ratings);
			else
				sc_avoid=avoid+rand.Next(100-myRatScout.ratings);
			if(sc_avoid<0)
				sc_avoid=0;
			else if(sc_avoid>99)
				sc_avoid=99;

			if(rand.Next(2)==0)
				sc_lead=lead-rand.Next(100-myRatScout.ratings);
			else
				sc_lead=lead+rand.Next(100-myRatScout.ratings);
			if(sc_lead<0)
				sc_lead=0;
			else if(sc_lead>99)
				sc_lead=99;

			if(rand.Next(2)==0)
				sc_aggr=aggr-rand.Next(100-myRatScout.ratings);
			else
				sc_aggr=aggr+rand.Next(100-myRatScout.ratings);
			if(sc_aggr<0)
				sc_aggr=0;
			else if(sc_aggr>99)
				sc_aggr=99;

			if(rand.Next(2)==0)
				sc_flair=flair-rand.Next(100-myRatScout.ratings);
			else
				sc_flair=flair+rand.Next(100-myRatScout.ratings);
			if(sc_flair<0)
				sc_flair=0;
			else if(sc_flair>99)
				sc_flair=99;

			if(rand.Next(2)==0)
				sc_greed=greed-rand.Next(100-myRatScout.ratings);
			else
				sc_greed=greed+rand.Next(100-myRatScout.ratings);
			if(sc_greed<0)
				sc_greed=0;
			else if(sc_greed>99)
				sc_greed=99;

			// flove is the last of the 26 estimates. All of them must be set before the distance
			// scan, which reads every sc_ field.
			if(rand.Next(2)==0)
				sc_flove=flove-rand.Next(100-myRatScout.ratings);
			else
				sc_flove=flove+rand.Next(100-myRatScout.ratings);
			if(sc_flove<0)
				sc_flove=0;
			else if(sc_flove>99)
				sc_flove=99;

			CPlayer nbaplayer;
			int difference=0;
			CMyDoc MyGame=CMyDoc.MyGame;
			// 10000 is larger than any reachable distance, so the first candidate always takes it.
			int min_razn=10000;
			// Covers the first kolvo_teams teams, 15 roster slots each. A null slot is an empty
			// place and is skipped.
			for(int i=0;i<MyGame.kolvo_teams;i++)
			{
				for(int j=0;j<15;j++)
				{
					nbaplayer=MyGame.NBATeams[i].roster[j];
					if(nbaplayer==null) continue;
					// The distance is the sum of absolute gaps over all 26 ratings. Example: a
					// player who differs by 3 on every rating scores 78.
					difference=0;
					difference+=Math.Abs(sc_inside-nbaplayer.inside);
					difference+=Math.Abs(sc_fg-nbaplayer.fg);
					difference+=Math.Abs(sc_n3pts-nbaplayer.n3pts);
					difference+=Math.Abs(sc_ft-nbaplayer.ft);
					difference+=Math.Abs(sc_dunk-nbaplayer.dunk);
					difference+=Math.Abs(sc_offReb-nbaplayer.offReb);
					difference+=Math.Abs(sc_defReb-nbaplayer.defReb);
					difference+=Math.Abs(sc_posit-nbaplayer.posit);
					difference+=Math.Abs(sc_steal-nbaplayer.steal);
					difference+=Math.Abs(sc_block-nbaplayer.block);
					difference+=Math.Abs(sc_defAw-nbaplayer.defAw);
					difference+=Math.Abs(sc_speed-nbaplayer.speed);
					difference+=Math.Abs(sc_jump-nbaplayer.jump);
					difference+=Math.Abs(sc_agil-nbaplayer.agil);
					difference+=Math.Abs(sc_hard-nbaplayer.hard);
					difference+=Math.Abs(sc_fat-nbaplayer.fat);
					difference+=Math.Abs(sc_pass-nbaplayer.pass);
					difference+=Math.Abs(sc_drib-nbaplayer.drib);
					difference+=Math.Abs(sc_passCre-nbaplayer.passCre);
					difference+=Math.Abs(sc_dunkCre-nbaplayer.dunkCre);
					difference+=Math.Abs(sc_avoid-nbaplayer.avoid);
					difference+=Math.Abs(sc_lead-nbaplayer.lead);
					difference+=Math.Abs(sc_aggr-nbaplayer.aggr);
					difference+=Math.Abs(sc_flove-nbaplayer.flove);
					difference+=Math.Abs(sc_flair-nbaplayer.flair);
					difference+=Math.Abs(sc_greed-nbaplayer.greed);
					// Strict less-than keeps the earlier player on a tie, so team rosters win over
					// free agents and lower indices win within each scan.
					if(difference<min_razn)
					{
						min_razn=difference;
						min=nbaplayer;
					}
					
				}
			}
			// Free agents are scored with the same 26-term sum as the rosters, and the best result
			// from the roster scan carries over. Any change to the formula must be made in both
			// loops.
			for(int m=0;m<MyGame.freeAgents.Length;m++)
			{
				nbaplayer=MyGame.freeAgents[m];
				if(nbaplayer==null) continue;
				difference=0;
				difference+=Math.Abs(sc_inside-nbaplayer.inside);
				difference+=Math.Abs(sc_fg-nbaplayer.fg);
				difference+=Math.Abs(sc_n3pts-nbaplayer.n3pts);
				difference+=Math.Abs(sc_ft-nbaplayer.ft);
				difference+=Math.Abs(sc_dunk-nbaplayer.dunk);
				difference+=Math.Abs(sc_offReb-nbaplayer.offReb);
				difference+=Math.Abs(sc_defReb-nbaplayer.defReb);
				difference+=Math.Abs(sc_posit-nbaplayer.posit);
				difference+=Math.Abs(sc_steal-nbaplayer.steal);
				difference+=Math.Abs(sc_block-nbaplayer.block);
				difference+=Math.Abs(sc_defAw-nbaplayer.defAw);
				difference+=Math.Abs(sc_speed-nbaplayer.speed);
				difference+=Math.Abs(sc_jump-nbaplayer.jump);
				difference+=Math.Abs(sc_agil-nbaplayer.agil);
				difference+=Math.Abs(sc_hard-nbaplayer.hard);
				difference+=Math.Abs(sc_fat-nbaplayer.fat);
				difference+=Math.Abs(sc_pass-nbaplayer.pass);
				difference+=Math.Abs(sc_drib-nbaplayer.drib);
				difference+=Math.Abs(sc_passCre-nbaplayer.passCre);
				difference+=Math.Abs(sc_dunkCre-nbaplayer.dunkCre);
				difference+=Math.Abs(sc_avoid-nbaplayer.avoid);
				difference+=Math.Abs(sc_lead-nbaplayer.lead);
				difference+=Math.Abs(sc_aggr-nbaplayer.aggr);
				difference+=Math.Abs(sc_flove-nbaplayer.flove);
				difference+=Math.Abs(sc_flair-nbaplayer.flair);
				difference+=Math.Abs(sc_greed-nbaplayer.greed);
				if(difference<min_razn)
				{
					min_razn=difference;
					min=nbaplayer;
				}
				
			}
			// Stores the closest match and its ID (cast to int) on this player.
			compare=min;
			compare_ID=(int)min.ID;

			bool eng=CMyDoc.MyGame.eng;
			string myMinTeam;
			// The code treats team index 50 as free agents when naming the match, the same value
			// PotencScout checks.
			if(min.myTeam!=50) myMinTeam=min.fullName()+(eng?" from the ":" из ")+MyGame.NBATeams[min.myTeam].fullName();
			else myMinTeam=min.fullName()+(eng?" from free agents":" из Свободных Агентов");
			// ScoutOverall is evaluated while the message is built, so it uses the estimates set
			// above.
			if(!eng) CMyDoc.MyGame.MessageAdd("Селекция",myRatScout.fullName()+" (скаут)","Посетив несколько последних матчей с участием "+fullName()+"'s ("+position()+") из "+nation+", я попытался представить его возможные навыки как профессионального игрока. Моя общая оценка - "+ScoutOverall()+". На данном этапе я сравнил бы "+fullName()+" с "+myMinTeam+". А более подробный отчёт Вы можете просмотреть в 'Мой клуб->Менеджер->Предстоящий драфт'");
			else CMyDoc.MyGame.MessageAdd("Scouting",myRatScout.fullName()+" (scout)","I have visited some last matches with "+fullName()+"'s ("+position()+") participation in "+nation+". I have tried to present his possible skills as the professional player's skills. My overall rating is "+ScoutOverall()+". At this stage I would compare "+fullName()+" with "+myMinTeam+". See \"My club -> Manager -> Next draft\" menu for details");
		}

//-----------------------------------------------------
		public int ScoutOverall
		()
		{
			int recalc_rat_temp;
			double temp_rat;

			// Roles below 4 get a plain mean of 24 estimates, with dunk and dunkCre left out.
			// Other roles count inside twice and halve n3pts, offReb, posit and passCre with
			// integer division, so odd values lose the half. That gives a total weight of 23 over
			// a divisor of 22: all estimates at 60 average about 62.7.
			if(amplua<4)
				temp_rat=(double)(sc_inside+sc_fg+sc_n3pts+sc_ft+sc_offReb+sc_defReb+sc_steal+sc_block+sc_defAw+sc_posit+sc_speed+sc_jump+sc_hard+sc_fat+sc_agil+sc_pass+sc_drib+sc_avoid+sc_passCre+sc_lead+sc_flove+sc_aggr+sc_greed+sc_flair)/24;
			else
				temp_rat=(double)(sc_inside*2+sc_fg+sc_n3pts/2+sc_ft+sc_offReb/2+sc_defReb+sc_steal+sc_block+sc_defAw+sc_posit/2+sc_speed+sc_jump+sc_hard+sc_fat+sc_agil+sc_pass+sc_drib+sc_avoid+sc_passCre/2+sc_lead+sc_flove+sc_aggr+sc_greed+sc_flair)/22;

			// Scales the mean by 1.25 and truncates. Example: a mean of 60 gives 75, and a mean of
			// 80 gives 100, which is returned as 99.
			recalc_rat_temp=(int)(temp_rat+temp_rat*0.25);
			if(recalc_rat_temp<100)
				return recalc_rat_temp;
			else
				return 99;
		}

//-----------------------------------------------------
		public int avarage_career_totals
		()
		{
			double Result;

			// Under 41 career games, half of Overall() is returned, using integer division.
			if(games_season_career()<41)
				return Overall()/2;
			else
			{
				// Adds career points, rebounds, assists, steals and blocks, then divides by games
				// and truncates. Example: 10000 combined over 500 games gives 20.
				Result=points_season_career()+rebounds_season_career()+assist_season_career()+steals_season_career()+block_season_career();
				return (int)(Result/games_season_career());
			}
		}

//-----------------------------------------------------

		public void Prover_Rat
		()
		{
			//Проверка Атакующие возможности
			if(inside>99)
			{
				// Any overflow, however large, moves exactly one point into offpot.
				inside=99;
				offpot++;
			}
			// inside is also bounded by foot and duym: with foot 6 and duym below 6 the cap is
			// duym+80, and with foot 5 it is duym+68. Example: foot 5 and duym 3 cap inside at 71.
			// This cut does not change offpot.
			if(foot==6)
			{
				if(duym<6&&inside>duym+80) inside=duym+80;
			}
			else if(foot==5&&inside>duym+68) inside=duym+68;
			if(fg>99)
			{
				fg=99;
				offpot++;
			}
			if(n3pts>99)
			{
				n3pts=99;
				offpot++;
			}
			if(ft>99)
			{
				ft=99;
				offpot++;
			}
			if(dunk>99)
			{
				dunk=99;
				offpot++;
			}
			if(offReb>99)
			{
				offReb=99;
				offpot++;
			}

			//Проверка Защитные возможности
			if(defReb>99)
			{
				// Defensive overflows feed defpot in the same way offensive ones feed offpot.
				defReb=99;
				defpot++;
			}
			if(posit>99)
			{
				posit=99;
				defpot++;
			}
			if(steal>99)
			{
				steal=99;
				defpot++;
			}
			if(block>99)
			{
				block=99;
				defpot++;
			}
			if(defAw>99)
			{
				defAw=99;
				defpot++;
			}

			//Проверка Техника
			if(drib>99)
			{
				// Technique overflows feed tecpot.
				drib=99;
				tecpot++;
			}
			if(avoid>99)
			{
				avoid=99;
				tecpot++;
			}
			if(dunkCre>99)
			{
				dunkCre=99;
				tecpot++;
			}
			if(pass>99)
			{
				pass=99;
				tecpot++;
			}
			if(passCre>99)
			{
				passCre=99;
				tecpot++;
			}

			//Проверка Физика
			if(speed>99)
			{
				// Physical overflows feed phipot.
				speed=99;
				phipot++;
			}
			if(jump>99)
			{
				jump=99;
				phipot++;
			}
			if(fat>99)
			{
				fat=99;
				phipot++;
			}
			if(agil>99)
			{
				agil=99;
				phipot++;
			}
			if(hard>99)
			{
				hard=99;
				phipot++;
			}

			//Проверка Менталитет
			if(lead>99&&captain==true)
			{
				// The lead ceiling depends on the captain flags: 99 with captain, 94 with so_capt,
				// and 89 with neither. Only one branch of the chain runs. Example: a non-captain
				// with lead 93 drops to 89, and menpot gains one.
				lead=99;
				menpot++;
			}
			else if(lead>94&&so_capt==true)
			{
				lead=94;
				menpot++;
			}
			else if(lead>89&&so_capt==false&&captain==false)
			{
				lead=89;
				menpot++;
			}
			if(aggr>99)
			{
				aggr=99;
				menpot++;
			}
			if(flove>99)
			{
				flove=99;
				menpot++;
			}
			if(flair>99)
			{
				flair=99;
				menpot++;
			}
			if(greed>99)
			{
				greed=99;
				menpot++;
			}


			//Проверка амплуа
			if(amplua>3&&dunkCre>79)
			{
				// The role caps run after the 99 clamps, so for amplua above 3 a dunkCre of 120
				// first drops to 99 and then to 79, adding two to tecpot.
				dunkCre=79;
				tecpot++;
			}
			if(amplua>3&&avoid>79)
			{
				avoid=79;
				tecpot++;
			}
			if(amplua>3&&steal>79)
			{
				steal=79;
				defpot++;
			}

			//Проверка < min
			if(inside<20)
			{
				// The floors differ by rating: 20 for most, 0 for n3pts, dunk, block and dunkCre,
				// 5 for offReb, 10 for defReb, steal, drib, passCre and fat, 1 for pass, and 50
				// for the mental ratings. Each lift takes one point from its pool.
				inside=20;
				offpot--;
			}
			if(fg<20)
			{
				fg=20;
				offpot--;
			}
			if(n3pts<0)
			{
				n3pts=0;
				offpot--;
			}
			if(ft<20)
			{
				ft=20;
				offpot--;
			}
			if(dunk<0)
			{
				dunk=0;
				offpot--;
			}
			if(offReb<5)
			{
				offReb=5;
				offpot--;
			}
			if(defReb<10)
			{
				defReb=10;
				defpot--;
			}
			if(posit<20)
			{
				posit=20;
				defpot--;
			}
			if(steal<10)
			{
				steal=10;
				defpot--;
			}
			if(block<0)
			{
				block=0;
				defpot--;
			}
			if(defAw<20)
			{
				defAw=20;
				defpot--;
			}
			if(drib<10)
			{
				drib=10;
				tecpot--;
			}
			if(avoid<20)
			{
				avoid=20;
				tecpot--;
			}
			if(dunkCre<0)
			{
				dunkCre=0;
				tecpot--;
			}
			if(pass<1)
			{
				pass=1;
				tecpot--;
			}
			if(passCre<10)
			{
				passCre=10;
				tecpot--;
			}
			if(speed<20)
			{
				speed=20;
				phipot--;
			}
			if(jump<20)
			{
				jump=20;
				phipot--;
			}
			if(fat<10)
			{
				fat=10;
				phipot--;
			}
			if(agil<20)
			{
				agil=20;
				phipot--;
			}
			if(hard<20)
			{
				hard=20;
				phipot--;
			}
			if(lead<50)
			{
				lead=50;
				menpot--;
			}
			if(aggr<50)
			{
				aggr=50;
				menpot--;
			}
			if(flove<50)
			{
				flove=50;
				menpot--;
			}
			if(flair<50)
			{
				flair=50;
				menpot--;
			}
			if(greed<50)
			{
				greed=50;
				menpot--;
			}

			// The pools are floored at zero last, so a run of lifts above cannot leave any pool
			// negative.
			if(offpot<0) offpot=0;
			if(defpot<0) defpot=0;
			if(tecpot<0) tecpot=0;
			if(phipot<0) phipot=0;
			if(menpot<0) menpot=0;
		}

//-----------------------------------------------------
		public void Add_Injury
		(string date)
		{
			// Writes the current injury text with the date into the first empty slot. If every
			// slot is filled, nothing is recorded and no error is raised.
			for(int i=0;i<injuries.Length;i++)
			{
				if(injuries[i]==null)
				{
					injuries[i]=injury+" ("+date+")";
					break;
				}
			}
		}

	}
}
