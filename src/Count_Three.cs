/*
 * Three-level scheme. ReCountEnergy records each electron's previous level, moves it by a random
 * draw against the table and flags a photon on the 2 to 1 drop, then sets Inverse from the
 * populations of levels 1 and 2.
 */
using System;

namespace Laser
{
    //частный случай - трёхуровневая модель
    class Count_Three : Count
    {	
        Random w_rnd = new Random(DateTime.Now.Millisecond);
        // new
        public Count_Three(int n) : base(n)
        {
            probability = new int[3][];
	    probability[0] = new int[3];
	    probability[1] = new int[3];
	    probability[2] = new int[3];
            probability[0][2] = 30;
            probability[1][0] = 10;
            probability[2][1] = 80;
        } // Count_Three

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
                for (int q = 1; q < 4 && !L; q++)
                {
                    // rnd is 1..99 and the first target with entry ≥ rnd wins; level 1 with rnd 25
                    // skips targets 1 and 2 (entries 0) and goes to 3.
                    if (probability[E_level - 1][q - 1] >= rnd)
                    {
                        if (E_level == 2 && q == 1)
                            E[i].photon = true;
                        E[i].e_level = q;
                        L = true;
                    }
                }
            }
            int c1 = 0; int c2 = 0;
            for (int i = 0; i < N; i++)
            {
                if (E[i].e_level == 1) c1++;
                if (E[i].e_level == 2) c2++;
            }
            LastInverse = Inverse;
            // Needs level 1 to be non-empty: counts 4 and 6 give true, and 0 at level 1 gives
            // false.
            if (c2 >= c1 && c1 != 0)
                Inverse = true;
            else
                Inverse = false;
        } // ReCountEnergy
    } // class Count_Three
}
