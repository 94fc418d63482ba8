/*
 * Animates particles bouncing between two circular mirrors and multiplying. Up to 49 particles
 * live in the 7×7 slot grid El, and N counts the occupied slots. X and Y hold one row index and
 * one column index per free slot, so a random pair from them names a candidate slot that must
 * still be checked for null. The caller sets Left_Centre, Right_Centre and Sphere_R, then on each
 * tick calls Count_Sphere_refraction to move and reflect and Count_Sphere_Num to drop escaped
 * particles and spawn copies.
 */
using System;
using System.Drawing;
using System.Collections;

namespace Laser
{
    class Count_Opt : IDisposable
    {
        /// <summary>
        /// Stays empty, since the constructor's loop runs with N = 0.
        /// </summary>
        public ArrayList E; //массив электронов
        public int N; //число ННН
        public Electron[][] El;
        /// <summary>
        /// Set true when a slot's particle is removed, and not reset by this class.
        /// </summary>
        public bool[][] through;
        /// <summary>
        /// Indexed i·7 + j; marks a parent slot that already spawned in the current pass.
        /// </summary>
        public bool[] newborn;
        /// <summary>
        /// Per slot, 0 means a bouncing particle and any other value counts ticks since it started
        /// escaping; at 50 Check_Bounds removes it.
        /// </summary>
        public int[] away;

        /// <summary>
        /// Spawn threshold compared with a random draw: 1 against 0..1 in Recount (a 50% chance),
        /// and temporarily 15 in Count_Sphere_Num.
        /// </summary>
        int probability; //вероятность переходов
        //линзы
        public Point Right_Centre;
        public Point Left_Centre;
        public int Sphere_R;
        /// <summary>
        /// True once all 49 slots are full; it stops Recount's loops until Transparency sees N
        /// below 49.
        /// </summary>
        public bool charged;

        Random w_rnd;
        ArrayList X;
        ArrayList Y;

        public int Ran(int min, int max)
        {
            return w_rnd.Next(min, max);
        }

        // new( count of electrons )
        public Count_Opt(int n)
        {
            N = 0;
            charged = false;
            w_rnd = new Random(DateTime.Now.Millisecond);
            E = new ArrayList();
            X = new ArrayList();
            Y = new ArrayList();
            for (int i = 0; i < N; i++)
                E.Add(new Electron());
            El = new Electron[7][];
            through = new bool[7][];
            newborn = new bool[49];
            away = new int[49];
            for (int i = 0; i < 7; i++)
            {
                El[i] = new Electron[7];
                through[i] = new bool[7];
                for (int j = 0; j < 7; j++)
                {
                    through[i][j] = false;
                    newborn[i * 7 + j] = false;
                    away[i * 7 + j] = 0;
                }
            }
            // Each row index appears 7 times in X and each column index 7 times in Y, giving one
            // entry per free slot.
            for (int i = 0; i < 7; i++)
                for (int j = 0; j < 7; j++)
                {
                    Y.Add(j);
                    X.Add(i);
                }
            probability = 1;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If row i of El is full, removes the entry at position i of X, and likewise column j from
        /// Y.
        /// </summary>
        public void is_over(int i, int j)
        {
            bool over = true;
            for (int q = 0; q < 7; q++)
            {
                if (El[i][q] == null)
                    over = false;
            }
            if (over)
                X.RemoveAt(i);

            over = true;
            for (int q = 0; q < 7; q++)
            {
                if (El[q][j] == null)
                    over = false;
            }
            if (over)
                Y.RemoveAt(j);
        }

        //заполнение
        public void Recount()
        {
            int probab;
            int rnd1 = 3; int rnd2 = 3;
            // The first particle goes to a random slot with no null check, because the grid is
            // empty when N is 0.
            if (N == 0)
            {
                rnd1 = Ran(0, X.Count);
                rnd2 = Ran(0, Y.Count);
                El[(int)X[rnd1]][(int)Y[rnd2]] = new Electron();
                N++;
                X.RemoveAt(rnd1);
                Y.RemoveAt(rnd2);
                return;
            }
            else
                for (int i = 0; i < 7 && !charged; i++)
                    for (int j = 0; j < 7 && !charged; j++)
                    {
                        // probab is 0 or 1, so with probability 1 each eligible particle spawns
                        // half the time.
                        probab = Ran(0, 2);
                        if (El[i][j] != null && probab < probability && !newborn[i * 7 + j])
                        {
                            rnd1 = Ran(0, X.Count);
                            rnd2 = Ran(0, Y.Count);
                            // The random row and column may name an occupied slot, and then this
                            // attempt spawns nothing.
                            if (El[(int)X[rnd1]][(int)Y[rnd2]] == null)
                            {
                                El[(int)X[rnd1]][(int)Y[rnd2]] = new Electron();
                                N++;
                                X.RemoveAt(rnd1);
                                Y.RemoveAt(rnd2);
                                newborn[i * 7 + j] = true;
                            }
                            if (N == 49)
                                charged = true;
                        }
                    }

            // Cleared after the pass so every particle may spawn again on the next call.
            for (int i = 0; i < 49; i ++ )
                newborn[i] = false;
        }
        public void Transparency_All(bool delete)
        {
            for (int i = 0; i < 7; i++)
                for (int j = 0; j < 7; j++)
                {
                    Transparency(i, j, delete);
                }
        }


        /// <summary>
        /// For an occupied slot, Ran(0, 10) &lt; 2 gives a 20% chance. With delete the particle is
        /// removed, its away counter cleared and its row and column return to X and Y; otherwise its
        /// away counter starts.
        /// </summary>
        public void Transparency(int i, int j, bool delete)
        {
            if (El[i][j] != null)
            {

                int rnd = Ran(0, 10);
                if (rnd < 2)
                {
                    if (delete)
                    {
                        El[i][j] = null;
                        away[i * 7 + j] = 0;
                        through[i][j] = true;
                        N--;
                        X.Add(i);
                        Y.Add(j);
                    }
                    else
                        away[i * 7 + j]++;
                }
            }
            if (N < 49)
                charged = false;
        }

        /// <summary>
        /// Unit normal at (x, y), pointing outward from the right mirror's centre for n = 0 and
        /// towards the left mirror's centre for n = 1. For example, centre (100, 100) and point
        /// (103, 104) give (0.6, 0.8) for n = 0. Any other n gives (0, 0).
        /// </summary>
        Vector find_normal(double x, double y, int n)
        {
            double normal_x = 0;
            double normal_y = 0;
            double CentreX = 0;
            double CentreY = 0;
            //координаты точки соприкосновения у линзы справа
            if (n == 0)
            {
                CentreX = Right_Centre.X;
                CentreY = Right_Centre.Y;
                normal_x = (x - CentreX) / Math.Sqrt((x - CentreX) * (x - CentreX) + (y - CentreY) * (y - CentreY));
                normal_y = (y - CentreY) / Math.Sqrt((x - CentreX) * (x - CentreX) + (y - CentreY) * (y - CentreY));
            }
            //у левой линзы
            if (n == 1)
            {
                CentreX = Left_Centre.X;
                CentreY = Left_Centre.Y;
                normal_x = -(x - CentreX) / Math.Sqrt((x - CentreX) * (x - CentreX) + (y - CentreY) * (y - CentreY));
                normal_y = -(y - CentreY) / Math.Sqrt((x - CentreX) * (x - CentreX) + (y - CentreY) * (y - CentreY));
            }
            return new Vector(normal_x, normal_y);
        }
        /// <summary>
        /// Signed angle from p to q in (−π, π] for nonzero vectors, positive counterclockwise,
        /// built from the dot and cross products. For example, p = (1, 0) and q = (−1, 1) give
        /// product −1, vect 1, and Atan(−1) + π = 3π/4.
        /// </summary>
        double find_angle(double px, double py, double qx, double qy)
        {
            double product = px * qx + py * qy;
            double vect = px * qy - py * qx;

            if (product == 0 && vect > 0)
                return Math.PI / 2;
            if (product == 0 && vect < 0)
                return -Math.PI / 2;

            if (product > 0)
                return Math.Atan(vect / product);

            if (product < 0 && vect >= 0)
                return Math.Atan(vect / product) + Math.PI;

            return Math.Atan(vect / product) - Math.PI;
        }
        /// <summary>
        /// omega is the velocity's angle from (0, 1) and alpha its angle to the normal. Rotating by
        /// 2·alpha mirrors the velocity across the normal line, and the caller's (sin q, −cos q)
        /// reverses it, which together gives the reflection v − 2(v·n)n.
        /// </summary>
        double new_angle(Electron e, int k)
        {
            double q = 0;
            Vector normal = find_normal(e.x, e.y, k);
            double alpha = find_angle(e.V.vx, e.V.vy, normal.vx, normal.vy);
            double omega = find_angle(0, 1, e.V.vx, e.V.vy);
            // Example: velocity (5, 0) at the point straight right of the right centre has normal
            // (1, 0), alpha 0 and omega −π/2, so q = −π/2 and the caller sets the velocity to (−5,
            // 0).
            q = omega + 2 * alpha;

            // Results above 105° become 90°, and those between −120° and −105° become −90°.
            if (q > 105 * Math.PI / 180)
                q = Math.PI / 2;

            if (q < 105 * Math.PI / (-180) && q > -2 * Math.PI / 3)
                q = -Math.PI / 2;
            return q;
        }

        //пересчитываем координаты для Sphere
        public void Count_Sphere_refraction(bool trancparency)
        {
            // Each tick moves every particle by its velocity truncated to whole pixels, then
            // reflects it if it lies in a mirror's band.
            for (int i = 0; i < 7; i++) //проходим по всей решётке
                for (int j = 0; j < 7; j++)
                {
                    if (El[i][j] != null) //если ячейка не пуста
                    {
                        El[i][j].x = El[i][j].x + (int)El[i][j].V.vx;
                        El[i][j].y = El[i][j].y + (int)El[i][j].V.vy;
                        if (away[i * 7 + j] != 0)
                            away[i * 7 + j]++;


                        double R;
                        // The left-mirror test applies only to bouncing particles left of
                        // Left_Centre.X − 3R/4 (integer division) that lie within 10 of radius
                        // Sphere_R from that centre.
                        if (El[i][j].x < Left_Centre.X - 3 * Sphere_R / 4 && away[i * 7 + j] == 0)
                        {
                            R = Math.Sqrt((El[i][j].x - Left_Centre.X) * (El[i][j].x - Left_Centre.X) + (El[i][j].y - Left_Centre.Y) * (El[i][j].y - Left_Centre.Y));
                            if (Math.Abs(R - Sphere_R) < 10)
                            {
                                double q = new_angle(El[i][j], 1);
                                El[i][j].V.vx = Math.Sin(q) * El[i][j].V.abs;
                                El[i][j].V.vy = -Math.Cos(q) * El[i][j].V.abs;
                                // After reflecting, one more step along the new velocity moves the
                                // particle back from the mirror.
                                El[i][j].x = El[i][j].x + (int)El[i][j].V.vx;
                                El[i][j].y = El[i][j].y + (int)El[i][j].V.vy;
                            }
                        }
                        if (El[i][j].x > Right_Centre.X + 3 * Sphere_R / 4 && away[i * 7 + j] == 0)
                        {
                            R = Math.Sqrt((El[i][j].x - Right_Centre.X) * (El[i][j].x - Right_Centre.X) + (El[i][j].y - Right_Centre.Y) * (El[i][j].y - Right_Centre.Y));
                            // The right band is narrower, 5 on either side of Sphere_R.
                            if (Math.Abs(R - Sphere_R) < 5)
                            {
                                double q = new_angle(El[i][j], 0);
                                // With transparency on, the 20% draw may start the away counter
                                // here, and such a particle then passes on unreflected.
                                if (trancparency)
                                    Transparency(i, j, false);
                                if (away[i * 7 + j] == 0)
                                {
                                    El[i][j].V.vx = Math.Sin(q) * El[i][j].V.abs;
                                    El[i][j].V.vy = -Math.Cos(q) * El[i][j].V.abs;
                                    El[i][j].x = El[i][j].x + (int)El[i][j].V.vx;
                                    El[i][j].y = El[i][j].y + (int)El[i][j].V.vy;
                                }
                                if (away[i * 7 + j] == 0)
                                {
                                    El[i][j].x = El[i][j].x + (int)El[i][j].V.vx;
                                    El[i][j].y = El[i][j].y + (int)El[i][j].V.vy;
                                }
                            }
                        }
                    }
                }
        }
        
        public void Check_Bounds()
        {
            for (int i = 0; i < 7; i++)
                for (int j = 0; j < 7; j++)
                {
                    if (El[i][j] != null)
                    {
                        Electron e = El[i][j];
                        // The counter advances outside the box that runs from the left mirror's
                        // left edge to the right mirror's right edge, and from Left_Centre.Y − R
                        // to Right_Centre.Y + R.
                        if (e.x < Left_Centre.X - Sphere_R || e.x > Right_Centre.X + Sphere_R || e.y < Left_Centre.Y - Sphere_R || e.y > Right_Centre.Y + Sphere_R)
                        {
                            away[i * 7 + j]++;
                        }
                        // Counts from both this method and the move step add up here; at 50 the
                        // slot is freed and its row and column go back to X and Y.
                        if (away[i * 7 + j] >= 50)
                        {
                            away[i * 7 + j] = 0;
                            El[i][j] = null;
                            through[i][j] = true;
                            N--;
                            X.Add(i);
                            Y.Add(j);
                        }
                    }
                }
        }
        //пересчитывая число
        public void Count_Sphere_Num()
        {
            // Raises the spawn threshold to 15 for this method and restores it at the end.
            int save_probability = probability;
            probability = 15;
            Check_Bounds();
            if (N > 0)
            {
                for (int i = 0; i < 7; i++)
                        for (int j = 0; j < 7; j++)
                        {
                            newborn[i * 7 + j] = false;
                        }

                int rnd1, rnd2, probab;
                for (int i = 0; i < 7 && N < 49; i++)
                    for (int j = 0; j < 7 && N < 49; j++)
                    {
                        // A draw of 0..19 under threshold 15 spawns 75% of the time; with a single
                        // particle the draw is 0..9, so it always passes.
                        probab = Ran(0, 20);
                        if ( N == 1)
                            probab = Ran(0, 10);
                        if (El[i][j] != null )
                        {
                            bool search = true;
                            Electron e = El[i][j];
                            // Only particles inside the window Left_Centre.X − R + 150 < x <
                            // Right_Centre.X + 50 and Left_Centre.Y − R + 150 < y < Left_Centre.Y
                            // + 100 may spawn.
                            if (e.x <= Left_Centre.X - Sphere_R + 150) search = false;
                            if (e.x >= Left_Centre.X - Sphere_R + 50 + Sphere_R + Right_Centre.X - Left_Centre.X) search = false;
                            if (e.y <= Left_Centre.Y - Sphere_R + 150) search = false;
                            if (e.y >= Left_Centre.Y - Sphere_R + 100 + Sphere_R) search = false;
                            if (search && probab < probability && !newborn[i * 7 + j])
                            {
                                rnd1 = Ran(0, X.Count);
                                rnd2 = Ran(0, Y.Count);
                                // Escaping parents never spawn, and an occupied target slot wastes
                                // the attempt.
                                if (El[(int)X[rnd1]][(int)Y[rnd2]] == null && away[i * 7 + j] == 0)
                                {
                                    El[(int)X[rnd1]][(int)Y[rnd2]] = new Electron();
                                    Electron e2 = El[(int)X[rnd1]][(int)Y[rnd2]];
                                    // The copy lands within −40..39 pixels of its parent on each
                                    // axis.
                                    e2.x = El[i][j].x + Ran(-40, 40);
                                    e2.y = El[i][j].y + Ran(-40, 40);
                                    e2.V = new Vector(El[i][j].V);
                                    N++;
                                    X.RemoveAt(rnd1);
                                    Y.RemoveAt(rnd2);
                                    newborn[i * 7 + j] = true;
                                }
                                if (N == 49)
                                    charged = true;
                            }
                        }
                    }
            }
            // Once every particle has been removed, a new one starts at (Left_Centre.X + Sphere_R,
            // Left_Centre.Y) with speed 5 in one of the nine directions from the table.
            if (N == 0)
            {
                int rnd1 = Ran(0, X.Count);
                int rnd2 = Ran(0, Y.Count);
                int x = (int)X[rnd1];
                int y = (int)Y[rnd2];
                El[x][y] = new Electron();
                int n = Ran(0, 9);
                double PI = Math.PI;
                double[] angle = { 0, PI / 6, PI / 3, PI / 2, 2 * PI / 3, 5 * PI / 6, PI, 4 * PI / 3, 7 * PI / 6 };
                El[x][y].V = new Vector(5, angle[n]);
                El[x][y].x = Left_Centre.X + Sphere_R;
                El[x][y].y = Left_Centre.Y;
                X.RemoveAt(rnd1);
                Y.RemoveAt(rnd2);
                N++;
            }
            probability = save_probability;
        }
    }
}
