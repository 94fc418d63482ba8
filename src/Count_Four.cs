/*
 * Four-level scheme stepped like the three-level one, but the photon comes from the 3 to 2 drop
 * and inversion is judged between levels 3 and 2.
 */
using System;

namespace Laser
{
    class Count_Four : Count
    {
        Random w_rnd = new Random(DateTime.Now.Millisecond);
        // new
        public Count_Four(int n) : base(n)
        { // new
            probability = new int[4][];
            probability[0] = new int[4];
            probability[1] = new int[4];
            probability[2] = new int[4];
            probability[3] = new int[4];
            // Transitions are 1→4 (20%) and 2→1, 3→2, 4→3 (50% each); all other entries stay 0.
            probability[0][3] = 20;
            probability[1][0] = 50;
            probability[2][1] = 30;
            probability[3][2] = 50;
        } // Count_Four 

        public override void ReCountEnergy()
        {
            int rnd;
            bool L = false;
            int E_level;
            for (int i = 0; i < N; i++)
            {
                E_level = E[i].e_level;
                E[i].e_priv_level = E[i].e_level;
                rnd = w_rnd.Next(1, 100);
                for (int q = 1; q < 5 && !L; q++)
                {
                    // With rnd in 1..99, the first target level q whose entry is at least rnd is
                    // taken.
                    if (probability[E_level - 1][q - 1] >= rnd)
                    {
                        if (E_level == 3 && q == 2)
                            E[i].photon = true;
                        E[i].e_level = q;
                        L = true;
                    }
                }
            }
            //если нижние уровни пусты
            int c3 = 0; int c2 = 0;
            for (int i = 0; i < N; i++)
            {
                if (E[i].e_level == 3) c3++;
                if (E[i].e_level == 2) c2++;
            }
            LastInverse = Inverse;
            // Level 3 must be non-empty and hold at least as many electrons as level 2, so 5
            // against 2 gives true.
            if (c3 >= c2 && c3 != 0) Inverse = true;
            else Inverse = false;
        } // ReCountEnergy
    } // class Count_Four
}
