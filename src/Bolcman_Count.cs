/*
 * Keeps a two-level population near the Boltzmann share exp(−hW/kT) of the upper level. The
 * constructor places that many upper electrons at random slots. Recount_Energy snaps the counts
 * back to that target, while Recount_Inverse_Energy moves one electron at a time and marks it in
 * photon. Both rely on N1 and N2 matching the levels stored in E.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Laser
{
	internal class Bolcman_Count
	{
		public Electron[] E; //массив электронов
		public bool[] photon; //имеет ли электрон фотон
		public int N; //число всех
		public int N1; //число первых
		public int N2; //число вторых
		public int NB1; //должное число первых
		public int NB2; //должное число вторых
		double h;
		double T;
		double k;
		public double W;
		public Color Color;		
		Random w_rnd;
		
		// new( count of electrons )
		public Bolcman_Count(int n)
		{
			N = n;
			E = new Electron[N];
			photon = new bool[N];
			
			k = 1.38; //постоянная Больцмана
			h = 6.63e-11; //постоянная Планка
			W = 1e+12; //частота
			T = 60; //абсолютная температура
			
			// With these constants hW/kT = 66.3/82.8 ≈ 0.80 and the share is about 0.449, so N =
			// 100 gives N2 = 44 and N1 = 56.
			N2 = (int)(N * Math.Exp(-h * W / (k * T)));
			NB2 = N2;
			N1 = N - N2;
			NB1 = N1;
			
			for (int i=0; i<N; i++)
			{
				photon[i] = false;
			}
			
			// Drawing indices from this list without replacement gives distinct upper slots, and
			// the remaining indices fill level 1.
			ArrayList arr = new ArrayList();
			for (int i=0; i<N; i++)
			{
				arr.Add(i);
			}
			w_rnd = new Random(DateTime.Now.Millisecond);
			int rnd;
			for (int i=0; i<N2; i++)
			{
				rnd = w_rnd.Next(0, arr.Count);
				E[(int)arr[rnd]] = new Electron();
				E[(int)arr[rnd]].e_level = 2;
				arr.RemoveAt(rnd);
			}
			
			for (int i=0; i<N1; i++)
			{
				E[(int)arr[i]] = new Electron();
				E[(int)arr[i]].e_level = 1;
			}
		} // Bolcman_Count

        public void Recount_Inverse_Energy()
        {
            int E_num = w_rnd.Next(0, N);
            int Must_N2 = (int)(N * Math.Exp(-h * W / (k * T)));
            // At most one branch below runs because go1 and go2 are compared strictly; equal draws
            // move nothing.
            int go1 = w_rnd.Next(0, 100);
            int go2 = w_rnd.Next(0, 100);
            int rnd3 = w_rnd.Next(0, Math.Abs(N2 - N1));

            //переход в табличное состояние
            if (go1 > go2 && Math.Abs(N2 - Must_N2) >= 3 && N2 > 1)
            {
                // Resamples until it hits an upper electron; the N2 > 1 condition ensures one
                // exists.
                while (E[E_num].e_level != 2)
                    E_num = w_rnd.Next(0, N);
                E[E_num].e_level = 1;
                photon[E_num] = true;
                N1++; N2--;
            }

            //переход в неустойчивое состояние
            if (go2 > go1 && Math.Abs(N2 - Must_N2) < 3)
            {
                // This search ends only if some electron is at level 1.
                while (E[E_num].e_level != 1)
                    E_num = w_rnd.Next(0, N);
                E[E_num].e_level = 2;
                photon[E_num] = true;
                N1--; N2++;
            }
        }

		public void Recount_Energy()
		{
			int M_N2 = (int)(N * Math.Exp(-h * W / (k * T)));
			ArrayList Nums;
			int rnd_E, rnd;
			Nums = new ArrayList();			
			
			//уменьшаем число верхних
			if (N2 > M_N2)
			{
				// Example: N2 = 50 with target 44 lowers 6 randomly chosen upper electrons and
				// then sets the counts to 44 and N − 44.
				int th = N2 - M_N2;
				Nums = new ArrayList();
				for (int j = 0; j < N; j++)
				{
					if (E[j].e_level == 2)
						Nums.Add(j);
				}
				
				for (int j = 0; j < th; j++)
				{
					rnd = w_rnd.Next(0, Nums.Count);
					E[(int)(Nums[rnd])].e_level = 1;
					Nums.RemoveAt(rnd);
				}
				N2 = M_N2;
				N1 = N - M_N2;
				NB2 = N2;
				NB1 = N1;
			}
			
			//увеличиваем число верхних
			if (N2 < M_N2)
			{
				int th = M_N2 - N2;
				Nums = new ArrayList();
				for (int j = 0; j < N; j++)
				{
					if (E[j].e_level == 1)
						Nums.Add(j);
				}
				
				for (int j = 0; j < th; j++)
				{
					rnd = w_rnd.Next(0, Nums.Count);
					E[(int)(Nums[rnd])].e_level = 2;
					Nums.RemoveAt(rnd);
				}
				N2 = M_N2;
				N1 = N - M_N2;
				NB2 = N2;
				NB1 = N1;
			}
		}
	}
}
