using System;
using System.Windows.Forms;
namespace TBM2010
{
/// <summary>
/// Crónica y estadísticas de un partido.
/// </summary>
public class CMatch : IDisposable
{
    /// <summary>
    /// Called only from Dispose(bool) when disposing is true.
    /// </summary>
    private void di() {}
	/// <summary>
	/// Constructor de la clase
	/// </summary>
	public CMatch() {
		// Each new match takes the current value of the shared counter, which is then incremented.
		// The first match gets the counter's starting value, the next one gets that value plus
		// one, and so on. IDs therefore follow construction order, not the round or the date.
		ID=CMyDoc.MatchEnumeratorX++;		
		// Both team identifiers start at 50 until the caller sets them. The possession share,
		// overtimes and all team totals start at zero.
		avaliable=true; away_team=50; home_team=50;
		home_tec_win=false; away_tec_win=false;
		// Every per-player array has exactly twelve entries, and Add_home and Add_away use the
		// same index k across all of them. Resizing any one array without the others and the loop
		// bound makes the writes throw or misalign. Byte arrays start at zero and name and
		// position arrays start at null.
		home_pl_name = new string[12]; home_pl_pos = new string[12]; home_pl_points = new byte[12];
		home_pl_rebs = new byte[12]; home_pl_assists = new byte[12]; home_pl_steals = new byte[12];
		home_pl_blocks = new byte[12]; home_pl_turnov = new byte[12]; home_pl_fouls = new byte[12];
		home_pl_minutes = new byte[12]; home_pl_fg_m = new byte[12]; home_pl_fg_a = new byte[12];
		home_pl_ft_m = new byte[12]; home_pl_ft_a = new byte[12]; home_pl_n3p_m = new byte[12]; 
		home_pl_n3p_a = new byte[12]; home_pl_off_r = new byte[12]; home_pl_def_r = new byte[12];
		
		// The visiting side mirrors the home side one for one, with the same twelve-slot rule.
		away_pl_name = new string[12]; away_pl_pos = new string[12]; away_pl_points = new byte[12];
		away_pl_rebs = new byte[12]; away_pl_assists = new byte[12]; away_pl_steals = new byte[12];
		away_pl_blocks = new byte[12]; away_pl_turnov = new byte[12]; away_pl_fouls = new byte[12];
		away_pl_minutes = new byte[12]; away_pl_fg_m = new byte[12]; away_pl_fg_a = new byte[12];
		away_pl_ft_m = new byte[12]; away_pl_ft_a = new byte[12]; away_pl_n3p_m = new byte[12]; 
		away_pl_n3p_a = new byte[12]; away_pl_off_r = new byte[12]; away_pl_def_r = new byte[12];

	}
	/// <summary>
	/// Identificador único del partido
	/// </summary>
	public uint ID;
	/// <summary>
	/// Jornada en la que se disputó
	/// </summary>
	public int day;
	/// <summary>
	/// Fecha en la que se redactó el resumen
	/// </summary>
	public string date;
	/// <summary>
	/// Indica si existe la crónica o no
	/// </summary>
	public bool avaliable;
	/// <summary>
	/// Nombre del mejor jugador del partido
	/// </summary>
	public string mvp;
	/// <summary>
	/// Número de prórrogas que hubo
	/// </summary>
	public byte overtimes;
	/// <summary>
	/// Porcentaje de posesión del equipo local
	/// </summary>
	public int posch_perc;
	/// <summary>
	/// Ganó por tecnico
	/// </summary>
	public bool home_tec_win;
	/// <summary>
	/// Ganó por tecnico
	/// </summary>
	public bool away_tec_win;
	/// <summary>
	/// Nombre del equipo local
	/// </summary>
	public string home_name;
	/// <summary>
	/// Identificador del equipo local
	/// </summary>
	public byte home_team;
	/// <summary>
	/// Puntos anotados por el equipo local
	/// </summary>
	public byte home_points;
	/// <summary>
	/// Rebotes cogidos por el equipo local
	/// </summary>
	public byte home_rebs;
	/// <summary>
	/// Asistencias dadas por el equipo local
	/// </summary>
	public byte home_assists;
	/// <summary>
	/// Robos dados por el equipo local
	/// </summary>
	public byte home_steals;
	/// <summary>
	/// Tapones hechos por el equipo local
	/// </summary>
	public byte home_blocks;
	/// <summary>
	/// Faltas dadas por el equipo local
	/// </summary>
	public byte home_fouls;
	/// <summary>
	/// Perdidas del equipo local
	/// </summary>
	public byte home_turnov;
	/// <summary>
	/// Minutos totales jugados por el equipo local
	/// </summary>
	public byte home_minutes;
	/// <summary>
	/// Tiros de campo intentados por el equipo local
	/// </summary>
	public byte home_fg_a;
	/// <summary>
	/// Tiros de campo anotados por el equipo local
	/// </summary>
	public byte home_fg_m;
	/// <summary>
	/// Triples intentados por el equipo local
	/// </summary>
	public byte home_n3p_a;
	/// <summary>
	/// Triples anotados por el equipo local
	/// </summary>
	public byte home_n3p_m;
	/// <summary>
	/// Tiros libres intentados por el equipo local
	/// </summary>
	public byte home_ft_a;
	/// <summary>
	/// Tiros libres anotados por el equipo local
	/// </summary>
	public byte home_ft_m;
	/// <summary>
	/// Rebotes defensivos cogidos por el equipo local
	/// </summary>
	public byte home_def_r;
	/// <summary>
	/// Rebotes ofensivos cogidos por el equipo local
	/// </summary>
	public byte home_off_r;
	/// <summary>
	/// Nombres de los jugadores del equipo local
	/// </summary>
	public string [] home_pl_name;
	/// <summary>
	/// Posicion de los jugadores del equipo local
	/// </summary>
	public string [] home_pl_pos;
	/// <summary>
	/// Puntos que anotó cada uno de los jugadores locales
	/// </summary>
	public byte [] home_pl_points;
	/// <summary>
	/// Rebotes cogidos por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_rebs;
	/// <summary>
	/// Asistencias dadas por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_assists;
	/// <summary>
	/// Robos dados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_steals;
	/// <summary>
	/// Tapones que hizo cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_blocks;
	/// <summary>
	/// Faltas personales que hizo cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_fouls;
	/// <summary>
	/// Perdidas de cada unos de los jugadores locales
	/// </summary>	
	public byte [] home_pl_turnov;
	/// <summary>
	/// Minutos jugados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_minutes;
	/// <summary>
	/// Tiros de campo anotados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_fg_m;
	/// <summary>
	/// Tiros de campo intentados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_fg_a;
	/// <summary>
	/// Tiros de 3 puntos anotados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_n3p_m;
	/// <summary>
	/// Tiros de 3 puntos intentados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_n3p_a;
	/// <summary>
	/// Tiros libres anotados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_ft_m;
	/// <summary>
	/// Tiros libres intentados por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_ft_a;
	/// <summary>
	/// Rebotes defensivos cogidos por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_def_r;
	/// <summary>
	/// Rebotes ofensivos cogidos por cada uno de los jugadores locales
	/// </summary>	
	public byte [] home_pl_off_r;

	/// <summary>
	/// Nombre del equipo visitante
	/// </summary>
	public string away_name;
	/// <summary>
	/// Identificador del equipo visitante
	/// </summary>
	public byte away_team;
	/// <summary>
	/// Puntos anotados por el equipo visitante
	/// </summary>
	public byte away_points;
	/// <summary>
	/// Rebotes cogidos por el equipo visitante
	/// </summary>
	public byte away_rebs;
	/// <summary>
	/// Asistencias dadas por el equipo visitante
	/// </summary>
	public byte away_assists;
	/// <summary>
	/// Robos dados por el equipo visitante
	/// </summary>
	public byte away_steals;
	/// <summary>
	/// Tapones hechos por el equipo visitante
	/// </summary>
	public byte away_blocks;
	/// <summary>
	/// Faltas dadas por el equipo visitante
	/// </summary>
	public byte away_fouls;
	/// <summary>
	/// Perdidas del equipo visitante
	/// </summary>
	public byte away_turnov;
	/// <summary>
	/// Minutos totales jugados por el equipo visitante
	/// </summary>
	public byte away_minutes;
	/// <summary>
	/// Tiros de campo intentados por el equipo visitante
	/// </summary>
	public byte away_fg_a;
	/// <summary>
	/// Tiros de campo anotados por el equipo visitante
	/// </summary>
	public byte away_fg_m;
	/// <summary>
	/// Triples intentados por el equipo visitante
	/// </summary>
	public byte away_n3p_a;
	/// <summary>
	/// Triples anotados por el equipo visitante
	/// </summary>
	public byte away_n3p_m;
	/// <summary>
	/// Tiros libres intentados por el equipo visitante
	/// </summary>
	public byte away_ft_a;
	/// <summary>
	/// Tiros libres anotados por el equipo visitante
	/// </summary>
	public byte away_ft_m;
	/// <summary>
	/// Rebotes defensivos cogidos por el equipo visitante
	/// </summary>
	public byte away_def_r;
	/// <summary>
	/// Rebotes ofensivos cogidos por el equipo visitante
	/// </summary>
	public byte away_off_r;
	/// <summary>
	/// Nombres de los jugadores del equipo visitante
	/// </summary>
	public string [] away_pl_name;
	/// <summary>
	/// Posicion de los jugadores del equipo visitante
	/// </summary>
	public string [] away_pl_pos;
	/// <summary>
	/// Puntos que anotó cada uno de los jugadores visitantes
	/// </summary>
	public byte [] away_pl_points;
	/// <summary>
	/// Rebotes cogidos por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_rebs;
	/// <summary>
	/// Asistencias dadas por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_assists;
	/// <summary>
	/// Robos dados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_steals;
	/// <summary>
	/// Tapones que hizo cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_blocks;
	/// <summary>
	/// Faltas que hizo cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_fouls;
	/// <summary>
	/// Perdidas de cada unos de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_turnov;
	/// <summary>
	/// Minutos jugados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_minutes;
	/// <summary>
	/// Tiros de campo anotados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_fg_m;
	/// <summary>
	/// Tiros de campo intentados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_fg_a;
	/// <summary>
	/// Tiros de 3 puntos anotados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_n3p_m;
	/// <summary>
	/// Tiros de 3 puntos intentados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_n3p_a;
	/// <summary>
	/// Tiros libres anotados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_ft_m;
	/// <summary>
	/// Tiros libres intentados por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_ft_a;
	/// <summary>
	/// Rebotes defensivos cogidos por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_def_r;
	/// <summary>
	/// Rebotes ofensivos cogidos por cada uno de los jugadores visitantes
	/// </summary>	
	public byte [] away_pl_off_r;
	/// <summary>
	/// Añade una estadistica de un jugador local
	/// </summary>
	/// <param name="name">Nombre del jugador</param>
	/// <param name="pos">Posicion del jugador</param>
	/// <param name="pts">Puntos anotados</param>
	/// <param name="rebs">Rebotes cogidos</param>
	/// <param name="ass">Asistencias dadas</param>
	/// <param name="st">Robos dados</param>
	/// <param name="bl">Tapones hechos</param>
	/// <param name="fls">Faltas dadas</param>
	/// <param name="trn">Perdidas</param>
	/// <param name="mins">Minutos jugados</param>
	/// <param name="fg_a">Tiros de campo intentados</param>
	/// <param name="fg_m">Tiros de campo anotados</param>
	/// <param name="ft_a">Tiros libres intentados</param>
	/// <param name="ft_m">Tiros libres anotados</param>
	/// <param name="n3p_a">Triple puntos intentados</param>
	/// <param name="n3p_m">Triple puntos anotados</param>
	/// <param name="def_r">Rebotes defensivos cogidos</param>
	/// <param name="off_r">Rebotes ofensivos cogidos</param>
	public void Add_home( string name, string pos, int pts, int rebs, int ass, int st, int bl, int fls, int trn, int mins,
		int fg_a, int fg_m, int ft_a, int ft_m, int n3p_a, int n3p_m, int def_r, int off_r ) {
		// Only a null name marks a free slot, so lines fill in call order from slot 0. Once all
		// twelve slots hold names, the call returns without storing anything or reporting it. A
		// null name still writes the numbers but leaves the slot looking free, so the next call
		// overwrites that slot.
		for(int k=0;k<12;k++) {
			if(home_pl_name[k] == null ) {
				// In the default unchecked context each (byte) cast keeps only the low eight bits,
				// so values outside 0..255 wrap instead of failing. For example, 300 points is
				// stored as 44 (300 - 256), and -1 is stored as 255.
				home_pl_name[k] = name; home_pl_pos[k] = pos; home_pl_points[k] = (byte)pts; home_pl_rebs[k] = (byte)rebs;
				home_pl_assists[k] = (byte)ass; home_pl_steals[k] = (byte)st;
				// Team totals such as home_points and home_rebs are never updated here. They are
				// separate fields and are not summed from the player lines.
				home_pl_blocks[k] = (byte)bl; home_pl_turnov[k] = (byte)trn; home_pl_fouls[k] = (byte)fls; home_pl_minutes[k] = (byte)mins;
				// Fields are assigned by parameter name, but the parameter list puts attempts
				// before makes (fg_a, fg_m) and fouls before turnovers. Callers passing positional
				// arguments must follow that order, or the values land in the wrong arrays.
				home_pl_fg_m[k] = (byte)fg_m; home_pl_fg_a[k] = (byte)fg_a; home_pl_ft_m[k] = (byte)ft_m; home_pl_ft_a[k] = (byte)ft_a;
				home_pl_n3p_m[k] = (byte)n3p_m; home_pl_n3p_a[k] = (byte)n3p_a; home_pl_off_r[k] = (byte)off_r; home_pl_def_r[k] = (byte)def_r;
				// Stops after the first free slot so one call fills exactly one player line.
				break;
			}
		}
	} //Add_home
	/// <summary>
	/// Añade una estadistica de un jugador visitante
	/// </summary>
	/// <param name="name">Nombre del jugador</param>
	/// <param name="pos">Posicion del jugador</param>
	/// <param name="pts">Puntos anotados</param>
	/// <param name="rebs">Rebotes cogidos</param>
	/// <param name="ass">Asistencias dadas</param>
	/// <param name="st">Robos dados</param>
	/// <param name="bl">Tapones hechos</param>
	/// <param name="fls">Faltas dadas</param>
	/// <param name="trn">Perdidas</param>
	/// <param name="mins">Minutos jugados</param>
	/// <param name="fg_a">Tiros de campo intentados</param>
	/// <param name="fg_m">Tiros de campo anotados</param>
	/// <param name="ft_a">Tiros libres intentados</param>
	/// <param name="ft_m">Tiros libres anotados</param>
	/// <param name="n3p_a">Triple puntos intentados</param>
	/// <param name="n3p_m">Triple puntos anotados</param>
	/// <param name="def_r">Rebotes defensivos cogidos</param>
	/// <param name="off_r">Rebotes ofensivos cogidos</param>
	public void Add_away( string name, string pos, int pts, int rebs, int ass, int st, int bl, int fls, int trn, int mins, 
		int fg_a, int fg_m, int ft_a, int ft_m, int n3p_a, int n3p_m, int def_r, int off_r ) {
		// Same slot rule as Add_home, applied to the visiting arrays: first null name wins, and
		// the call is silently dropped when all twelve are taken.
		for(int k=0;k<12;k++) {
			if(away_pl_name[k] == null ) {
				// The same unchecked byte wrap applies, for example 256 rebounds becomes 0.
				away_pl_name[k] = name; away_pl_pos[k] = pos; away_pl_points[k] = (byte)pts; away_pl_rebs[k] = (byte)rebs;
				away_pl_assists[k] = (byte)ass; away_pl_steals[k] = (byte)st;
				away_pl_blocks[k] = (byte)bl; away_pl_turnov[k] = (byte)trn; away_pl_fouls[k] = (byte)fls; away_pl_minutes[k] = (byte)mins;
				away_pl_fg_m[k] = (byte)fg_m; away_pl_fg_a[k] = (byte)fg_a; away_pl_ft_m[k] = (byte)ft_m; away_pl_ft_a[k] = (byte)ft_a;
				away_pl_n3p_m[k] = (byte)n3p_m; away_pl_n3p_a[k] = (byte)n3p_a; away_pl_off_r[k] = (byte)off_r; away_pl_def_r[k] = (byte)def_r;
				break;
			}
		}
	} //Add_away
	/// <summary>
	/// Libera los recursos del partido
	/// </summary>
	/// <param name="disposing">Indica si se llama desde Dispose</param>
	protected virtual void Dispose( bool disposing ) {
		// Only the call from Dispose() passes true, so di runs only on explicit disposal.
		if(disposing) {
			di();
		}
	} //Dispose
	/// <summary>
	/// Libera los recursos del partido
	/// </summary>
	public void Dispose() {
		Dispose(true);
		// This only has an effect if a finalizer exists, which could only come from a derived
		// class, because this class declares none.
		GC.SuppressFinalize(this);
	} //Dispose

} //CMatch

} //TBM2010
