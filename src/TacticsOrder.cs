/*
 * Holds the sequence of players, with a matching position code for each, for one of five set
 * tactics numbered 0 to 4. Create sizes the two parallel arrays for a tactic, and Update then
 * fills them from a team's positional players, so Create must come first with the same tactic. The
 * arrays are rebuilt only when the tactic number changes, so repeated Updates for one tactic reuse
 * them.
 */
namespace TBM2010
{
    public class TacticsOrder
    {
        /// <summary>
        /// Parallel to positions: order[i] is paired with positions[i]. A player may appear more
        /// than once, as PG does in tactics 1, 2 and 4.
        /// </summary>
        public CPlayer[] order;
        public byte[] positions;
        /// <summary>
        /// Set back to 0 by each Update.
        /// </summary>
        public byte index;
        public byte count;
        public byte tactic_num;

        public TacticsOrder()
        {
            // 0xff matches none of the tactics 0 to 4, so the first Create with any of them always
            // allocates the arrays.
            this.tactic_num = 0xff;
            this.index = 0;
            this.order = null;
        }

        /// <summary>
        /// A repeat call with the current tactic keeps the existing arrays. For a new number
        /// outside 0 to 4, no case sets count, so the arrays take whatever count was left from
        /// before, which is 0 on a new object.
        /// </summary>
        public void Create(int t_num)
        {
            if (t_num != this.tactic_num)
            {
                this.tactic_num = (byte) t_num;
                if (this.order != null)
                {
                    this.order = null;
                }
                switch (t_num)
                {
                    case 0:
                        this.count = 3;
                        break;

                    case 1:
                        this.count = 4;
                        break;

                    case 2:
                        this.count = 4;
                        break;

                    case 3:
                        this.count = 5;
                        break;

                    case 4:
                        this.count = 5;
                        break;
                }
                // Both arrays take the same length, so tactic 3 gives five slots in each.
                this.order = new CPlayer[this.count];
                this.positions = new byte[this.count];
            }
        }

        /// <summary>
        /// Each case writes as many entries as that tactic's count, so Create must have run with
        /// the same tactic first. While tactic_num is still 0xff, no case matches and nothing is
        /// filled. Players are read from the team's positional slots at call time, so calling again
        /// after a lineup change picks up the new players.
        /// </summary>
        public void Update(CTeam my)
        {
            this.index = 0;
            switch (this.tactic_num)
            {
                case 0:
                    this.order[0] = my.PG;
                    this.order[1] = my.SG;
                    this.order[2] = my.PF;
                    this.positions[0] = 2;
                    this.positions[1] = 1;
                    this.positions[2] = 3;
                    break;

                case 1:
                    this.order[0] = my.PG;
                    this.order[1] = my.SF;
                    this.order[2] = my.PG;
                    this.order[3] = my.C;
                    this.positions[0] = 1;
                    this.positions[1] = 5;
                    this.positions[2] = 1;
                    this.positions[3] = 3;
                    break;

                case 2:
                    this.order[0] = my.PG;
                    this.order[1] = my.C;
                    this.order[2] = my.PG;
                    this.order[3] = my.SG;
                    this.positions[0] = 4;
                    this.positions[1] = 2;
                    this.positions[2] = 2;
                    this.positions[3] = 5;
                    break;

                case 3:
                    this.order[0] = my.PG;
                    this.order[1] = my.SG;
                    this.order[2] = my.PF;
                    this.order[3] = my.C;
                    this.order[4] = my.SF;
                    this.positions[0] = 2;
                    this.positions[1] = 4;
                    this.positions[2] = 6;
                    this.positions[3] = 7;
                    this.positions[4] = 5;
                    break;

                case 4:
                    this.order[0] = my.PG;
                    this.order[1] = my.SG;
                    this.order[2] = my.PF;
                    this.order[3] = my.C;
                    this.order[4] = my.PG;
                    this.positions[0] = 2;
                    this.positions[1] = 4;
                    this.positions[2] = 6;
                    this.positions[3] = 7;
                    this.positions[4] = 4;
                    break;
            }
        }
    }
}
