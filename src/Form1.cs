/*
 * Animates laser physics in two dimensions inside one full-screen window: three- and four-level
 * energy schemes, population inversion, flat and spherical optical resonators, absorption and
 * spontaneous emission, and diffraction losses with ZedGraph plots. Each screen is a panel. Menu
 * buttons set a show_* flag and reveal a control panel, and Form1_Paint then calls the draw_*
 * routine for every flag that is set. timer1 advances the model objects (Count, Count_Opt,
 * Bolcman_Count, Graph_Count) and repaints; timer2 only moves the current photon by bumping
 * phot_fly and repainting. The draw routines also step the animation: they read and reset
 * phot_fly, light and takt, switch the two timers on and off, and rename buttons. Layout rests on
 * midW and midH, which every paint recomputes from the window size before any routine runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;


/* тут собран код проекта посвященного созданию лазерного излучения.
 * лазер мы рассматриваем не в 3ё мерном
 * пространстве, а в 2х мерном..это связано со сложностью моделирования.
 */


	
namespace Laser{
	public class Form1 : System.Windows.Forms.Form
	{	// описание объектов
		
		/// <summary>
		/// Container that owns the three timers, so Dispose releases them through it.
		/// </summary>
		private System.ComponentModel.IContainer components   = null;
		/// <summary>
		/// Model clock: each tick recounts the active model and repaints. Its interval is set from
		/// a trackbar when a screen's run starts.
		/// </summary>
		private System.Windows.Forms.Timer        timer1;
		private System.Windows.Forms.Panel        panel3;
		private System.Windows.Forms.Button       button5;
		private System.Windows.Forms.Panel        panel2;
		private System.Windows.Forms.Button       button19;
		private System.Windows.Forms.TrackBar     trackBar1;
		private System.Windows.Forms.Label        label6;
		private System.Windows.Forms.Label        label9;
		private System.Windows.Forms.Label        label7;
		private System.Windows.Forms.Button       button7;
		private System.Windows.Forms.Button       button8;
		private System.Windows.Forms.Button       button9;
		private System.Windows.Forms.Panel        panel4;
		private System.Windows.Forms.Panel        panel5;
		/// <summary>
		/// Photon clock: each tick advances phot_fly by one and repaints. Draw routines enable it
		/// while a photon is in flight and usually disable timer1 for that time.
		/// </summary>
		private System.Windows.Forms.Timer        timer2;
		private System.Windows.Forms.Label        label16;
		private System.Windows.Forms.Button       button11;
		private System.Windows.Forms.Button       button12;
		private System.Windows.Forms.TrackBar     trackBar2;
		private System.Windows.Forms.Button       button13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button       button15;
		private System.Windows.Forms.Label        label21;
		private System.Windows.Forms.GroupBox    groupBox6;
		private System.Windows.Forms.GroupBox    groupBox7;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Panel        panel7;
		private System.Windows.Forms.Button       button18;
		private System.Windows.Forms.Label        label25;
		private System.Windows.Forms.TrackBar     trackBar3;
		private System.Windows.Forms.Timer        timer3;
		private System.Windows.Forms.Label        label27;
		private System.Windows.Forms.Label        label26;
		private System.Windows.Forms.HScrollBar   hScrollBar1;
		private System.Windows.Forms.VScrollBar   vScrollBar1;
		private PictureBox pictureBox7;
		private ZedGraph.ZedGraphControl zedGraphControl1;
		private Panel panel6;
		private Button buttonBuild;
		private Button button17;
		private Panel panel8;
		private ZedGraph.ZedGraphControl zedGraphControl2;
		private Button button20;
		private PictureBox pictureBox2;
		
		private Button button23;
		private Button button24;
		private Button button25;
		private Button button26;
		private Button button27;
		private Button button28;
		private CheckBox checkBox3;
		private PictureBox pictureBox3;
		private Panel panel9;
		private Button button31;
		private Label label5;
		private Label label1;
		private PictureBox pictureBox5;
		private PictureBox pictureBox4;

		//переменные
		
		private bool show_scheme_three = false;
		/// <summary>
		/// Together with show_scheme_three above, these flags choose which draw_* routine
		/// Form1_Paint runs; while any of them is true the menu panel1 stays hidden.
		/// </summary>
		private bool show_scheme_four = false;
		private bool show_inverse_three = false;
		private bool show_inverse_four = false;
		private bool show_rezonator = false;
		private bool show_graphics = false;
		private bool show_bolcman = false;
		private bool show_bolcman_inverse = false;
		private bool show_sphere_resonator = false;
		private bool show_diffraction = false;
		/// <summary>
		/// True when the second resonator mirror is treated and labelled as semi-transparent;
		/// checkBox3 flips it.
		/// </summary>
		private bool transparency = false;
		/// <summary>
		/// Enables the mirror and medium captions in the flat resonator view and the mirror and
		/// medium captions in the spherical one; set true in the constructor and not changed
		/// elsewhere in this class.
		/// </summary>
		private bool lables       = true;
		/// <summary>
		/// State of the diffraction Build button, cycled 0 → 1 → 2 → 0: 0 draws no rays, 1 the
		/// outgoing rays, 2 the reflected rays with the loss count.
		/// </summary>
		private int  build =0;
		/// <summary>
		/// Particle count for the inversion models; also the divisor that sets each particle's
		/// column width.
		/// </summary>
		private int  N = 10;
		/// <summary>
		/// Index of the particle whose photon is in flight in the absorption/emission run;
		/// B_Count.N + 100 means no particle is animating.
		/// </summary>
		private int NF;
		/// <summary>
		/// Step counter of timer1; the flat resonator folds it into one round trip of 2*deltam
		/// steps.
		/// </summary>
		private int takt = 0;
		/// <summary>
		/// Frame counter for photon flights in the absorption/emission run, 5 px per count; set to
		/// -1 at the end of a flight so the next increment starts at 0. The flat resonator also
		/// counts it up to 50.
		/// </summary>
		private int light = 0;
		/// <summary>
		/// Ticks since the output photons left the flat resonator; it sets their x offset, and they
		/// are cleared once it passes 30.
		/// </summary>
		private int through =0;
		/// <summary>
		/// Tick count of the spherical resonator; every 50th tick triggers Count_Sphere_Num.
		/// </summary>
		private int sphere_takt=0;
		/// <summary>
		/// Layout anchors recomputed by Form1_Paint on every repaint; some draw routines change
		/// them for the rest of that pass.
		/// </summary>
		private int midW;
		private int midH;
		/// <summary>
		/// Pixel length of the active medium in the diffraction view, derived from hScrollBar1.
		/// </summary>
		private int res_width;
		private int res_height;
		/// <summary>
		/// Flight step of the current photon in the scheme and inversion views; each step moves the
		/// photon 5 px.
		/// </summary>
		private int phot_fly=0;
		/// <summary>
		/// Six spectrum colours from red to violet. Index i also marks the colour band drawn at
		/// height 450 - 51*i beside the level scroll bar.
		/// </summary>
		private Color[] PhotColor;
		/// <summary>
		/// Colour of the passing, unabsorbed photon in an absorption flight; it is chosen once per
		/// flight.
		/// </summary>
		private Color Cfon;

		private int chaos = 0;

		/// <summary>
		/// Screen y of the upper level E2 in the absorption/emission view, taken from vScrollBar1
		/// (190 to 500). The lower level sits at midH + 250.
		/// </summary>
		private int Bolcman_H;
		//экземпляр класса равновесного и неравновесного распределения
		private Electron E;
		/// <summary>
		/// Model of the inversion views: a Count_Three or a Count_Four with N particles, replaced
		/// on reset.
		/// </summary>
		private Count Main_Count;
		/// <summary>
		/// Resonator model shared by the flat and the spherical views; recreated on every view
		/// switch and reset.
		/// </summary>
		private Count_Opt Opt;
		/// <summary>
		/// Two-level model for the absorption/emission view; button16 creates it with 20 particles.
		/// </summary>
		private Bolcman_Count B_Count;
		/// <summary>
		/// Graph model shared by the plot screen and the diffraction screen; their buttons replace
		/// or dispose it.
		/// </summary>
		private Graph_Count GrCount;
		private Button button16;
		private Button button14;
		private Button button4;
		private Button button10;
		private Button button6;
		private Button button30;
		private Button button1;
		private Button button2;
		private Button button29;
		private Button buttonDiff;
		private Panel panel1;
		private PictureBox pictureBox6;
		private Label label19;
		private Label label18;
		private Label label17;
		private DevComponents.Editors.DoubleInput doubleInput4;
		private Label label2;
		private DevComponents.Editors.IntegerInput integerInput4;
		private DevComponents.Editors.IntegerInput integerInput2;
		private DevComponents.Editors.IntegerInput integerInput1;
		
		/// <summary>
		/// Disposes the component container together with the form, which frees the timers; the
		/// base class handles the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
		    if( disposing && (components != null) )
		    {
		        components.Dispose();
		    }
		    base.Dispose( disposing );
		}
		
		/// <summary>
		/// Builds every panel, button, slider and chart. Each panel is one screen. The Start/Stop
		/// pairs (button7/8, button11/12, button18/19) sit at nearly the same spot, and the
		/// handlers show only one button of each pair. Slider ranges feed the timer intervals:
		/// trackBar1 and trackBar3 run from 100 to 300, trackBar2 from 10 to 100. hScrollBar1
		/// (438–1170) sets the medium length and vScrollBar1 (190–500) the E2 height. Controls
		/// added to the form first sit on top in z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.button23 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.panel3 = new System.Windows.Forms.Panel();
			this.button24 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.button25 = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.button13 = new System.Windows.Forms.Button();
			this.trackBar2 = new System.Windows.Forms.TrackBar();
			this.button12 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.integerInput4 = new DevComponents.Editors.IntegerInput();
			this.integerInput2 = new DevComponents.Editors.IntegerInput();
			this.integerInput1 = new DevComponents.Editors.IntegerInput();
			this.doubleInput4 = new DevComponents.Editors.DoubleInput();
			this.button26 = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
			this.label21 = new System.Windows.Forms.Label();
			this.button15 = new System.Windows.Forms.Button();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.panel7 = new System.Windows.Forms.Panel();
			this.button28 = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.trackBar3 = new System.Windows.Forms.TrackBar();
			this.button19 = new System.Windows.Forms.Button();
			this.button18 = new System.Windows.Forms.Button();
			this.timer3 = new System.Windows.Forms.Timer(this.components);
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.panel6 = new System.Windows.Forms.Panel();
			this.button27 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.buttonBuild = new System.Windows.Forms.Button();
			this.panel8 = new System.Windows.Forms.Panel();
			this.button20 = new System.Windows.Forms.Button();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.zedGraphControl2 = new ZedGraph.ZedGraphControl();
			this.panel9 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.button31 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button29 = new System.Windows.Forms.Button();
			this.buttonDiff = new System.Windows.Forms.Button();
			this.button16 = new System.Windows.Forms.Button();
			this.button14 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button10 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button30 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.integerInput4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput4)).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar3)).BeginInit();
			this.panel6.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.panel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.button23);
			this.panel2.Controls.Add(this.button9);
			this.panel2.Controls.Add(this.button8);
			this.panel2.Controls.Add(this.button7);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.trackBar1);
			this.panel2.Location = new System.Drawing.Point(2, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(233, 960);
			this.panel2.TabIndex = 7;
			// 
			// button23
			// 
			this.button23.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button23.Location = new System.Drawing.Point(58, 624);
			this.button23.Name = "button23";
			this.button23.Size = new System.Drawing.Size(114, 52);
			this.button23.TabIndex = 13;
			this.button23.Text = "Меню";
			this.button23.UseVisualStyleBackColor = true;
			this.button23.Click += new System.EventHandler(this.button23_Click);
			// 
			// button9
			// 
			this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button9.Location = new System.Drawing.Point(58, 544);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(114, 52);
			this.button9.TabIndex = 8;
			this.button9.Text = "Сброс";
			this.button9.UseVisualStyleBackColor = true;
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// button8
			// 
			this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button8.Location = new System.Drawing.Point(58, 461);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(114, 50);
			this.button8.TabIndex = 12;
			this.button8.Text = "Стоп";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// button7
			// 
			this.button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button7.Location = new System.Drawing.Point(58, 463);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(114, 50);
			this.button7.TabIndex = 11;
			this.button7.Text = "Старт";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label9.Location = new System.Drawing.Point(14, 298);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(198, 25);
			this.label9.TabIndex = 10;
			this.label9.Text = "Скорость анимации";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label7.Location = new System.Drawing.Point(161, 332);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 25);
			this.label7.TabIndex = 8;
			this.label7.Text = "макс";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label6.Location = new System.Drawing.Point(9, 332);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(51, 25);
			this.label6.TabIndex = 7;
			this.label6.Text = "мин";
			// 
			// trackBar1
			// 
			this.trackBar1.Location = new System.Drawing.Point(9, 365);
			this.trackBar1.Maximum = 300;
			this.trackBar1.Minimum = 100;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(217, 45);
			this.trackBar1.TabIndex = 6;
			this.trackBar1.Value = 200;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.button24);
			this.panel3.Controls.Add(this.button5);
			this.panel3.Location = new System.Drawing.Point(2, 1);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(252, 950);
			this.panel3.TabIndex = 3;
			// 
			// button24
			// 
			this.button24.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button24.Location = new System.Drawing.Point(33, 388);
			this.button24.Name = "button24";
			this.button24.Size = new System.Drawing.Size(184, 62);
			this.button24.TabIndex = 7;
			this.button24.Text = "Меню";
			this.button24.UseVisualStyleBackColor = true;
			this.button24.Click += new System.EventHandler(this.button24_Click);
			// 
			// button5
			// 
			this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button5.Location = new System.Drawing.Point(31, 270);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(186, 63);
			this.button5.TabIndex = 4;
			this.button5.Text = "Накачка";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// panel4
			// 
			this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel4.Controls.Add(this.checkBox3);
			this.panel4.Controls.Add(this.button25);
			this.panel4.Controls.Add(this.groupBox7);
			this.panel4.Controls.Add(this.label16);
			this.panel4.Controls.Add(this.label15);
			this.panel4.Controls.Add(this.label14);
			this.panel4.Controls.Add(this.button13);
			this.panel4.Controls.Add(this.trackBar2);
			this.panel4.Controls.Add(this.button12);
			this.panel4.Controls.Add(this.button11);
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(235, 938);
			this.panel4.TabIndex = 8;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.checkBox3.Location = new System.Drawing.Point(15, 278);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(125, 35);
			this.checkBox3.TabIndex = 12;
			this.checkBox3.Text = "Потери";
			this.checkBox3.UseVisualStyleBackColor = true;
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// button25
			// 
			this.button25.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button25.Location = new System.Drawing.Point(68, 635);
			this.button25.Name = "button25";
			this.button25.Size = new System.Drawing.Size(87, 44);
			this.button25.TabIndex = 17;
			this.button25.Text = "Меню";
			this.button25.UseVisualStyleBackColor = true;
			this.button25.Click += new System.EventHandler(this.button25_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox7.Controls.Add(this.radioButton2);
			this.groupBox7.Controls.Add(this.radioButton1);
			this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.groupBox7.Location = new System.Drawing.Point(0, 69);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(238, 160);
			this.groupBox7.TabIndex = 15;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Вид резонатора";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(16, 108);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(206, 35);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "Сферический";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(16, 52);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(140, 35);
			this.radioButton1.TabIndex = 3;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "Плоский";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label16.Location = new System.Drawing.Point(10, 366);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(215, 26);
			this.label16.TabIndex = 9;
			this.label16.Text = "Скорость анимации";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label15.Location = new System.Drawing.Point(11, 413);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(38, 20);
			this.label15.TabIndex = 11;
			this.label15.Text = "мин";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label14.Location = new System.Drawing.Point(187, 413);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(45, 20);
			this.label14.TabIndex = 9;
			this.label14.Text = "макс";
			// 
			// button13
			// 
			this.button13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button13.Location = new System.Drawing.Point(69, 553);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(87, 44);
			this.button13.TabIndex = 9;
			this.button13.Text = "Сброс";
			this.button13.UseVisualStyleBackColor = true;
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// trackBar2
			// 
			this.trackBar2.Location = new System.Drawing.Point(15, 437);
			this.trackBar2.Maximum = 100;
			this.trackBar2.Minimum = 10;
			this.trackBar2.Name = "trackBar2";
			this.trackBar2.Size = new System.Drawing.Size(204, 45);
			this.trackBar2.TabIndex = 9;
			this.trackBar2.Value = 50;
			this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
			// 
			// button12
			// 
			this.button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button12.Location = new System.Drawing.Point(69, 482);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(87, 44);
			this.button12.TabIndex = 10;
			this.button12.Text = "Стоп";
			this.button12.UseVisualStyleBackColor = true;
			this.button12.Visible = false;
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// button11
			// 
			this.button11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button11.Location = new System.Drawing.Point(69, 482);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(87, 44);
			this.button11.TabIndex = 9;
			this.button11.Text = "Старт";
			this.button11.UseVisualStyleBackColor = true;
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// panel5
			// 
			this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.Add(this.integerInput4);
			this.panel5.Controls.Add(this.integerInput2);
			this.panel5.Controls.Add(this.integerInput1);
			this.panel5.Controls.Add(this.doubleInput4);
			this.panel5.Controls.Add(this.button26);
			this.panel5.Controls.Add(this.label19);
			this.panel5.Controls.Add(this.label18);
			this.panel5.Controls.Add(this.label17);
			this.panel5.Controls.Add(this.groupBox6);
			this.panel5.Controls.Add(this.label21);
			this.panel5.Controls.Add(this.button15);
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(1260, 943);
			this.panel5.TabIndex = 12;
			this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
			// 
			// integerInput4
			// 
			this.integerInput4.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.integerInput4.ButtonFreeText.Checked = true;
			this.integerInput4.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.integerInput4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.integerInput4.FreeTextEntryMode = true;
			this.integerInput4.Increment = 5;
			this.integerInput4.Location = new System.Drawing.Point(161, 209);
			this.integerInput4.MaxValue = 100;
			this.integerInput4.MinValue = 0;
			this.integerInput4.Name = "integerInput4";
			this.integerInput4.ShowUpDown = true;
			this.integerInput4.Size = new System.Drawing.Size(58, 30);
			this.integerInput4.TabIndex = 3;
			this.integerInput4.Value = 60;
			// 
			// integerInput2
			// 
			this.integerInput2.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.integerInput2.ButtonFreeText.Checked = true;
			this.integerInput2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.integerInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.integerInput2.FreeTextEntryMode = true;
			this.integerInput2.Increment = 5;
			this.integerInput2.Location = new System.Drawing.Point(162, 142);
			this.integerInput2.MaxValue = 100;
			this.integerInput2.MinValue = 0;
			this.integerInput2.Name = "integerInput2";
			this.integerInput2.ShowUpDown = true;
			this.integerInput2.Size = new System.Drawing.Size(59, 30);
			this.integerInput2.TabIndex = 3;
			this.integerInput2.Value = 10;
			// 
			// integerInput1
			// 
			this.integerInput1.BackgroundStyle.Class = "DateTimeInputBackground";
			this.integerInput1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.integerInput1.ButtonFreeText.Checked = true;
			this.integerInput1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.integerInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.integerInput1.FreeTextEntryMode = true;
			this.integerInput1.Location = new System.Drawing.Point(161, 72);
			this.integerInput1.MaxValue = 25;
			this.integerInput1.MinValue = 15;
			this.integerInput1.Name = "integerInput1";
			this.integerInput1.ShowUpDown = true;
			this.integerInput1.Size = new System.Drawing.Size(62, 30);
			this.integerInput1.TabIndex = 3;
			this.integerInput1.Value = 20;
			// 
			// doubleInput4
			// 
			this.doubleInput4.BackgroundStyle.Class = "DateTimeInputBackground";
			this.doubleInput4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.doubleInput4.ButtonFreeText.Checked = true;
			this.doubleInput4.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
			this.doubleInput4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.doubleInput4.FreeTextEntryMode = true;
			this.doubleInput4.Increment = 0.1;
			this.doubleInput4.Location = new System.Drawing.Point(60, 373);
			this.doubleInput4.MaxValue = 3.2;
			this.doubleInput4.MinValue = 0.2;
			this.doubleInput4.Name = "doubleInput4";
			this.doubleInput4.ShowUpDown = true;
			this.doubleInput4.Size = new System.Drawing.Size(74, 30);
			this.doubleInput4.TabIndex = 3;
			this.doubleInput4.Value = 2.9;
			// 
			// button26
			// 
			this.button26.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button26.Location = new System.Drawing.Point(43, 569);
			this.button26.Name = "button26";
			this.button26.Size = new System.Drawing.Size(124, 41);
			this.button26.TabIndex = 16;
			this.button26.Text = "Меню";
			this.button26.UseVisualStyleBackColor = true;
			this.button26.Click += new System.EventHandler(this.button26_Click);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label19.Location = new System.Drawing.Point(5, 209);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(149, 44);
			this.label19.TabIndex = 13;
			this.label19.Text = "Прозрачность \r\n2-го зеркала (%)";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label18.Location = new System.Drawing.Point(3, 142);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(149, 44);
			this.label18.TabIndex = 12;
			this.label18.Text = "Прозрачность \r\n1-го зеркала (%)";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label17.Location = new System.Drawing.Point(3, 58);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(156, 44);
			this.label17.TabIndex = 9;
			this.label17.Text = "Длинна активной\r\nсреды (см)";
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.pictureBox7);
			this.groupBox6.Controls.Add(this.zedGraphControl1);
			this.groupBox6.Location = new System.Drawing.Point(231, -12);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(1027, 770);
			this.groupBox6.TabIndex = 14;
			this.groupBox6.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox7.Image = global::Laser.Properties.Resources.белый;
			this.pictureBox7.Location = new System.Drawing.Point(895, 70);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(147, 717);
			this.pictureBox7.TabIndex = 2;
			this.pictureBox7.TabStop = false;
			// 
			// zedGraphControl1
			// 
			this.zedGraphControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.zedGraphControl1.Location = new System.Drawing.Point(0, 10);
			this.zedGraphControl1.Name = "zedGraphControl1";
			this.zedGraphControl1.ScrollGrace = 0;
			this.zedGraphControl1.ScrollMaxX = 0;
			this.zedGraphControl1.ScrollMaxY = 0;
			this.zedGraphControl1.ScrollMaxY2 = 0;
			this.zedGraphControl1.ScrollMinX = 0;
			this.zedGraphControl1.ScrollMinY = 0;
			this.zedGraphControl1.ScrollMinY2 = 0;
			this.zedGraphControl1.Size = new System.Drawing.Size(1044, 766);
			this.zedGraphControl1.TabIndex = 0;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label21.Location = new System.Drawing.Point(3, 298);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(224, 72);
			this.label21.TabIndex = 14;
			this.label21.Text = "Коэффициент усиления\r\n             (см^-1)\r\n         ";
			// 
			// button15
			// 
			this.button15.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button15.Location = new System.Drawing.Point(43, 488);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(124, 41);
			this.button15.TabIndex = 13;
			this.button15.Text = "Построить";
			this.button15.UseVisualStyleBackColor = true;
			this.button15.Click += new System.EventHandler(this.button15_Click);
			// 
			// timer2
			// 
			this.timer2.Interval = 30;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// panel7
			// 
			this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel7.Controls.Add(this.button28);
			this.panel7.Controls.Add(this.label27);
			this.panel7.Controls.Add(this.label26);
			this.panel7.Controls.Add(this.label25);
			this.panel7.Controls.Add(this.trackBar3);
			this.panel7.Controls.Add(this.button19);
			this.panel7.Controls.Add(this.button18);
			this.panel7.Location = new System.Drawing.Point(0, 1);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(265, 935);
			this.panel7.TabIndex = 15;
			// 
			// button28
			// 
			this.button28.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button28.Location = new System.Drawing.Point(43, 547);
			this.button28.Name = "button28";
			this.button28.Size = new System.Drawing.Size(145, 54);
			this.button28.TabIndex = 19;
			this.button28.Text = "Меню";
			this.button28.UseVisualStyleBackColor = true;
			this.button28.Click += new System.EventHandler(this.button28_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label27.Location = new System.Drawing.Point(171, 305);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(59, 25);
			this.label27.TabIndex = 18;
			this.label27.Text = "макс";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label26.Location = new System.Drawing.Point(16, 303);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(51, 25);
			this.label26.TabIndex = 17;
			this.label26.Text = "мин";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label25.Location = new System.Drawing.Point(7, 268);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(240, 29);
			this.label25.TabIndex = 15;
			this.label25.Text = "Cкорость анимации";
			// 
			// trackBar3
			// 
			this.trackBar3.Location = new System.Drawing.Point(15, 341);
			this.trackBar3.Maximum = 300;
			this.trackBar3.Minimum = 100;
			this.trackBar3.Name = "trackBar3";
			this.trackBar3.Size = new System.Drawing.Size(211, 45);
			this.trackBar3.TabIndex = 15;
			this.trackBar3.Value = 200;
			this.trackBar3.Scroll += new System.EventHandler(this.trackBar3_Scroll);
			// 
			// button19
			// 
			this.button19.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button19.Location = new System.Drawing.Point(40, 455);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(145, 54);
			this.button19.TabIndex = 16;
			this.button19.Text = "Стоп";
			this.button19.UseVisualStyleBackColor = true;
			this.button19.Visible = false;
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// button18
			// 
			this.button18.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button18.Location = new System.Drawing.Point(40, 459);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(145, 52);
			this.button18.TabIndex = 15;
			this.button18.Text = "Cтарт";
			this.button18.UseVisualStyleBackColor = true;
			this.button18.Click += new System.EventHandler(this.button18_Click);
			// 
			// timer3
			// 
			this.timer3.Interval = 50;
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Location = new System.Drawing.Point(438, 701);
			this.hScrollBar1.Maximum = 1170;
			this.hScrollBar1.Minimum = 438;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(750, 18);
			this.hScrollBar1.TabIndex = 16;
			this.hScrollBar1.Value = 762;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(298, 171);
			this.vScrollBar1.Maximum = 500;
			this.vScrollBar1.Minimum = 190;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(16, 336);
			this.vScrollBar1.TabIndex = 17;
			this.vScrollBar1.Value = 190;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// panel6
			// 
			this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel6.Controls.Add(this.button27);
			this.panel6.Controls.Add(this.button17);
			this.panel6.Controls.Add(this.buttonBuild);
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(235, 938);
			this.panel6.TabIndex = 18;
			// 
			// button27
			// 
			this.button27.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button27.Location = new System.Drawing.Point(36, 473);
			this.button27.Name = "button27";
			this.button27.Size = new System.Drawing.Size(157, 62);
			this.button27.TabIndex = 11;
			this.button27.Text = "Меню";
			this.button27.UseVisualStyleBackColor = true;
			this.button27.Click += new System.EventHandler(this.button27_Click);
			// 
			// button17
			// 
			this.button17.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button17.Location = new System.Drawing.Point(36, 319);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(157, 62);
			this.button17.TabIndex = 10;
			this.button17.Text = "Графики";
			this.button17.UseVisualStyleBackColor = true;
			this.button17.Click += new System.EventHandler(this.button17_Click);
			// 
			// buttonBuild
			// 
			this.buttonBuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.buttonBuild.Location = new System.Drawing.Point(36, 177);
			this.buttonBuild.Name = "buttonBuild";
			this.buttonBuild.Size = new System.Drawing.Size(157, 62);
			this.buttonBuild.TabIndex = 9;
			this.buttonBuild.Text = "Построить";
			this.buttonBuild.UseVisualStyleBackColor = true;
			this.buttonBuild.Click += new System.EventHandler(this.buttonBuild_Click);
			// 
			// panel8
			// 
			this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel8.Controls.Add(this.button20);
			this.panel8.Controls.Add(this.pictureBox6);
			this.panel8.Controls.Add(this.pictureBox2);
			this.panel8.Controls.Add(this.zedGraphControl2);
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(1277, 965);
			this.panel8.TabIndex = 13;
			// 
			// button20
			// 
			this.button20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button20.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button20.Location = new System.Drawing.Point(1114, 365);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(124, 41);
			this.button20.TabIndex = 13;
			this.button20.Text = "Назад";
			this.button20.UseVisualStyleBackColor = true;
			this.button20.Click += new System.EventHandler(this.button20_Click);
			// 
			// pictureBox6
			// 
			this.pictureBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox6.Image = global::Laser.Properties.Resources.белый;
			this.pictureBox6.Location = new System.Drawing.Point(1082, 58);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(186, 732);
			this.pictureBox6.TabIndex = 15;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBox2.Image = global::Laser.Properties.Resources.formula;
			this.pictureBox2.ImageLocation = "";
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Location = new System.Drawing.Point(236, 200);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(481, 155);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			// 
			// zedGraphControl2
			// 
			this.zedGraphControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.zedGraphControl2.Location = new System.Drawing.Point(0, 0);
			this.zedGraphControl2.Name = "zedGraphControl2";
			this.zedGraphControl2.ScrollGrace = 0;
			this.zedGraphControl2.ScrollMaxX = 0;
			this.zedGraphControl2.ScrollMaxY = 0;
			this.zedGraphControl2.ScrollMaxY2 = 0;
			this.zedGraphControl2.ScrollMinX = 0;
			this.zedGraphControl2.ScrollMinY = 0;
			this.zedGraphControl2.ScrollMinY2 = 0;
			this.zedGraphControl2.Size = new System.Drawing.Size(1275, 786);
			this.zedGraphControl2.TabIndex = 0;
			// 
			// panel9
			// 
			this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel9.BackgroundImage = global::Laser.Properties.Resources.фонпрезентаци;
			this.panel9.Controls.Add(this.label2);
			this.panel9.Controls.Add(this.button31);
			this.panel9.Controls.Add(this.label5);
			this.panel9.Controls.Add(this.label1);
			this.panel9.Controls.Add(this.pictureBox5);
			this.panel9.Controls.Add(this.pictureBox4);
			this.panel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(1275, 794);
			this.panel9.TabIndex = 17;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Image = global::Laser.Properties.Resources.фоттекст;
			this.label2.Location = new System.Drawing.Point(416, 614);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(304, 93);
			this.label2.TabIndex = 5;
			this.label2.Text = "                  Лекторы:\r\n               И.И. Иванов\r\n               П.П. Петров";
			// 
			// button31
			// 
			this.button31.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button31.Location = new System.Drawing.Point(1039, 642);
			this.button31.Name = "button31";
			this.button31.Size = new System.Drawing.Size(217, 65);
			this.button31.TabIndex = 4;
			this.button31.Text = "Меню";
			this.button31.UseVisualStyleBackColor = true;
			this.button31.Click += new System.EventHandler(this.button31_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label5.Image = global::Laser.Properties.Resources.фоттекст;
			this.label5.Location = new System.Drawing.Point(647, 573);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(237, 31);
			this.label5.TabIndex = 3;
			this.label5.Text = "Анна Котова ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label1.Image = global::Laser.Properties.Resources.фоттекст;
			this.label1.Location = new System.Drawing.Point(317, 573);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(230, 31);
			this.label1.TabIndex = 2;
			this.label1.Text = "Иван Смирнов";
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = global::Laser.Properties.Resources.Solvarix;
			this.pictureBox5.Location = new System.Drawing.Point(650, 265);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(221, 301);
			this.pictureBox5.TabIndex = 1;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::Laser.Properties.Resources.ЖеняА;
			this.pictureBox4.Location = new System.Drawing.Point(323, 265);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(221, 301);
			this.pictureBox4.TabIndex = 0;
			this.pictureBox4.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackgroundImage = global::Laser.Properties.Resources.фонпрезентаци;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.button29);
			this.panel1.Controls.Add(this.buttonDiff);
			this.panel1.Controls.Add(this.button16);
			this.panel1.Controls.Add(this.button14);
			this.panel1.Controls.Add(this.button4);
			this.panel1.Controls.Add(this.button10);
			this.panel1.Controls.Add(this.button6);
			this.panel1.Controls.Add(this.button30);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.button2);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1260, 976);
			this.panel1.TabIndex = 2;
			// 
			// button29
			// 
			this.button29.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button29.Location = new System.Drawing.Point(222, 651);
			this.button29.Name = "button29";
			this.button29.Size = new System.Drawing.Size(360, 75);
			this.button29.TabIndex = 3;
			this.button29.Text = "Авторы";
			this.button29.UseVisualStyleBackColor = true;
			this.button29.Click += new System.EventHandler(this.button29_Click);
			// 
			// buttonDiff
			// 
			this.buttonDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.buttonDiff.Location = new System.Drawing.Point(221, 569);
			this.buttonDiff.Name = "buttonDiff";
			this.buttonDiff.Size = new System.Drawing.Size(360, 77);
			this.buttonDiff.TabIndex = 2;
			this.buttonDiff.Text = "Влияние расходимости \r\nна генерацию";
			this.buttonDiff.UseVisualStyleBackColor = true;
			this.buttonDiff.Click += new System.EventHandler(this.buttonDiff_Click);
			// 
			// button16
			// 
			this.button16.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button16.Location = new System.Drawing.Point(406, 240);
			this.button16.Name = "button16";
			this.button16.Size = new System.Drawing.Size(360, 77);
			this.button16.TabIndex = 2;
			this.button16.Text = "Поглощение и спонтанное испускание";
			this.button16.UseVisualStyleBackColor = true;
			this.button16.Click += new System.EventHandler(this.button16_Click);
			// 
			// button14
			// 
			this.button14.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button14.Location = new System.Drawing.Point(594, 569);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(360, 75);
			this.button14.TabIndex = 1;
			this.button14.Text = "Динамика плотности потока фотонов";
			this.button14.UseVisualStyleBackColor = true;
			this.button14.Click += new System.EventHandler(this.button14_Click);
			// 
			// button4
			// 
			this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button4.Location = new System.Drawing.Point(221, 405);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(360, 77);
			this.button4.TabIndex = 0;
			this.button4.Text = "Инверсная населенность\r\nтрехуровневой среды";
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button10
			// 
			this.button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button10.Location = new System.Drawing.Point(406, 487);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(360, 77);
			this.button10.TabIndex = 0;
			this.button10.Text = "Оптический резонатор";
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// button6
			// 
			this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button6.Location = new System.Drawing.Point(596, 406);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(360, 77);
			this.button6.TabIndex = 1;
			this.button6.Text = "Инверсная населенность\r\nчетырехуровневой среды";
			this.button6.UseVisualStyleBackColor = true;
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// button30
			// 
			this.button30.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button30.Location = new System.Drawing.Point(596, 650);
			this.button30.Name = "button30";
			this.button30.Size = new System.Drawing.Size(360, 75);
			this.button30.TabIndex = 4;
			this.button30.Text = "Выход";
			this.button30.UseVisualStyleBackColor = true;
			this.button30.Click += new System.EventHandler(this.button30_Click);
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button1.Location = new System.Drawing.Point(220, 323);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(360, 77);
			this.button1.TabIndex = 0;
			this.button1.Text = "Трехуровневая среда";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.button2.Location = new System.Drawing.Point(593, 323);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(360, 77);
			this.button2.TabIndex = 1;
			this.button2.Text = "Четырехуровневая среда";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::Laser.Properties.Resources.rainbowlineres;
			this.pictureBox3.Location = new System.Drawing.Point(260, 170);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(30, 330);
			this.pictureBox3.TabIndex = 5;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1262, 774);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel9);
			this.Controls.Add(this.panel8);
			this.Controls.Add(this.panel4);
			this.DoubleBuffered = true;
			this.MinimumSize = new System.Drawing.Size(1278, 758);
			this.Name = "Form1";
			this.Text = "моу";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.integerInput4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput4)).EndInit();
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar3)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.panel9.ResumeLayout(false);
			this.panel9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);

		}
		//конструктор объекта формы
		public Form1()
		{
			// Resets the counters before the controls are built. The window then becomes a
			// borderless maximized screen with only the menu panel1 visible and every show_* flag
			// cleared.
			N     = 10;
			takt  = 0;
			light = 0;
			chaos = 0;
			transparency = false;
			lables       = true;
			InitializeComponent();

			//обработка параметров формы
			WindowState     = FormWindowState.Maximized;
			FormBorderStyle = FormBorderStyle.None;
			vScrollBar1.Visible = false;
			hScrollBar1.Visible = false;
			pictureBox2.Visible = false;
			pictureBox3.Visible = false;
			// начальное состояние формы
			panel1.Visible      = true;
			panel2.Visible      = false;
			panel3.Visible      = false;
			panel4.Visible      = false;
			panel5.Visible      = false;
			panel6.Visible      = false;
			panel7.Visible      = false;
			panel8.Visible      = false;
			panel9.Visible   = false;
			show_scheme_three = false;
			show_scheme_four = false;
			show_inverse_three = false;
			show_inverse_four = false;
			show_rezonator = false;
			show_graphics = false;
			show_bolcman = false;
			show_bolcman_inverse = false;
			show_sphere_resonator = false;
			show_diffraction = false;

			//сбрасываем значение кнопки построить
			build = 0;
			phot_fly = 0;

			// Medium length from the scroll bar default: 762 - 438 + 138 = 462 px.
			// draw_diffraction repeats this formula on every paint.
			res_width = hScrollBar1.Value-hScrollBar1.Minimum+138;
			res_height = 200;
			// Starts at the scroll bar minimum of 190, which is the highest E2 line.
			Bolcman_H = vScrollBar1.Value;

			// The order matters: (500 - Bolcman_H)/52 picks an entry, so index 0 (red) matches the
			// lowest E2 line.
			PhotColor = new Color[6];
			PhotColor[0] = Color.Red;
			PhotColor[1] = Color.Orange;
			PhotColor[2] = Color.Gold;
			PhotColor[3] = Color.Green;
			PhotColor[4] = Color.DarkCyan;
			PhotColor[5] = Color.DarkViolet;
			
			panel1.BackColor = SystemColors.MenuBar;
			panel2.BackColor = SystemColors.MenuBar;
			panel3.BackColor = SystemColors.MenuBar;
			panel4.BackColor = SystemColors.MenuBar;
			panel5.BackColor = SystemColors.MenuBar;
			panel6.BackColor = SystemColors.MenuBar;
			panel7.BackColor = SystemColors.MenuBar;
			panel8.BackColor = SystemColors.MenuBar;

			button17.Visible = false;

			BackColor = Color.AliceBlue;
			
				// Single electron that button5 moves one step per click in the three- and
				// four-level scheme views.
				E = new Laser.Electron();
		}
		void Form1_Load(object sender, System.EventArgs e)
		{
		}
		//функция которая выполняется при обращении к панели рисования(где рисуется все)
		void Form1_Paint( object sender, System.Windows.Forms.PaintEventArgs e )
		{
			//записываем размеры рабочего пространства в глобальные переменные
			midW = this.Width;
			// Width and height are read fresh on every paint. When the height is not 800, it is
			// rebuilt as a 16:10 share of the width.
			midH = this.Height;
			if(this.Height != 800) midH = (this.Width/16)*10;
			//при первом создании возникают проблемы с нарисовкой - они
			//связаны с пересчитываемостью midW и midH - вычисляют гдето в другом месте
			//поэтому мы считаем их тут, чтобы если что пересчитать
			
			//определяем их правильные значения
			midW = 100+(midW-300)/2;
			// Example: a width of 1280 gives midW = 100 + 980/2 = 590 and midH = (1280/16*10)/2 =
			// 400. midW is then the centre of the area to the right of the left control column.
			midH =  midH/2;
			//в зависимости от того какие видим, рисуем соответствующие им части
			if (panel4.Visible)
			e.Graphics.DrawString("Оптический резонатор",
				new Font("Arial",30),
				Brushes.DarkSlateBlue,
				midW-100,50
			        );
			// Any active view hides the menu. With no view active the menu returns, except while
			// the resonator controls in panel4 are open.
			if(show_scheme_three||show_scheme_four||show_inverse_three||show_inverse_four||show_rezonator||show_graphics||show_bolcman||show_bolcman_inverse||show_sphere_resonator||show_diffraction)
				panel1.Visible=false;
			else if(!panel4.Visible) panel1.Visible=true;
			if(show_scheme_three) draw_one_scheme_three(e);
			if(show_scheme_four) draw_one_scheme_four(e);

			if(show_inverse_three) draw_inverse_three(e);
			if(show_inverse_four) draw_inverse_four(e);
			
			if(show_rezonator) draw_rezonator_scheme(e);
			if(show_graphics) draw_graphics(e);
			
			if(show_bolcman) draw_bolcman(e);
			if(show_bolcman_inverse) draw_bolcman_inverse(e);

			// draw_sphere_resonator recentres midW for its own layout. The standard value is
			// restored here so later draws and timer1_Tick, which reads midW, keep the usual
			// scale.
			if(show_sphere_resonator) {
				draw_sphere_resonator(e);
				midW = 100+(this.Width-300)/2;
			}

			if (show_diffraction) draw_diffraction(e);
		}
		// пересчет размеров формы
		void Form1_Resize(object sender, System.EventArgs e)
		{
			// Before the repaint that follows a resize, GrCount's pub_S is zeroed when a graph
			// model exists.
			if (GrCount!=null) GrCount.pub_S = 0;
			Refresh();
		}
		//собственно сами функции таймеров показывающие как действуют измерения
		void timer1_Tick(object sender, System.EventArgs e)
		{
			//тик
			if (Main_Count != null) Main_Count.ReCountEnergy();
			// takt drives the flat resonator's position and through drives its output beam.
			// phot_fly is reset so every model step starts a fresh photon flight.
			takt++;
			through++;
			chaos++;
			// сбрасываем полет фотона
			phot_fly = 0;
			//если резонатор функционирует, то пересчитываем
			if (show_rezonator)
			{
				// deltam is the number of 5 px steps across the medium. With midW = 590 it is 113,
				// so one round trip takes 226 steps.
				int deltam = -5 + midW/5;
				
				// Recount runs once per round trip, half a crossing before the trip ends. With
				// deltam = 113 this happens when takt + 56 is a multiple of 226, that is at takt =
				// 170. light is zeroed first only when the cavity is empty.
				if ((takt+deltam/2)%(2*deltam) == 0) 
				{
					//обнуляем количество фотонов при достижении определенного времени
					//это помогает сравнить график и реальность
					if (Opt.N == 0) light =0;
					Opt.Recount();
				}
				//обнуляем счетчик прохождения лазерного излучения
				if (takt == deltam) {
					// When the block reaches the far mirror (takt == deltam), through restarts so
					// the output photons from Opt.through start again at the mirror. With
					// transparency on, Opt.Transparency_All(true) is called at that moment.
					through = 0;
					if (transparency) Opt.Transparency_All(true);
					through = 0;
				}
				// An empty cavity gets an extra Recount halfway along the first leg (takt == 56
				// when deltam = 113).
				if (Opt.N == 0 && takt == deltam/2) Opt.Recount();
			}
			//считаем прохождение фотонов в сферическом резонаторе
			if (show_sphere_resonator) 
			{
				// Spherical view: each tick steps the photons' refraction and bounds, and every
				// 50th tick also runs Count_Sphere_Num.
				Opt.Count_Sphere_refraction(transparency);
				Opt.Check_Bounds();
				
				if (sphere_takt%50 == 0 ) {Opt.Count_Sphere_Num();}
				sphere_takt++;
			}
			//пересчет энергии при поглощении и испускании
			if (B_Count!=null) B_Count.Recount_Inverse_Energy();
			// The repaint comes last so the draw routines see the recounted state.
			Refresh();
		}
		void timer2_Tick(object sender, System.EventArgs e)
		{
			chaos++;
			// The interval is forced back to 30 ms on every tick. A draw routine that sets another
			// value changes it only until the next tick.
			timer2.Interval = 30;
			//двигаем фотон
			phot_fly++;
			Refresh();
		}
		
		//в этой функции происходит подсчет точек Графика и его отрисовка
		void panel5_Paint(object sender,System.Windows.Forms.PaintEventArgs e)
		{	
			// A panel5 repaint redraws the time plot; draw_graphics triggers these repaints while
			// the graph screen is active.
			DrawGraph();
		}

		//обработчики событий(нажатие на кнопку, движение мышью, закрытие формы...) - код возникающий при 
		//этих событиях:
		//кнопки окна выбора темы
		void button1_Click(object sender, System.EventArgs e)
		{
			// Opens the three-level scheme with the electron on the ground level and button5 ready
			// to start pumping.
			show_scheme_three = true;
			panel3.Visible =true;
			E.e_priv_level = 1;
			E.e_level      = 1;
			button5.Text      = "Накачка";
			Refresh();
		}
		void button2_Click(object sender, System.EventArgs e)
		{
			show_scheme_four = true;
			button5.Text      = "Накачка";
			E.e_level      = 1;
			E.e_priv_level = 1;
			panel3.Visible    =true;
			Refresh();
		}
		void button3_Click(object sender, System.EventArgs e)
		{
			E.e_level      = 1;
			Refresh();
		}

		//кнопки окна инверсной населенности
		void button4_Click(object sender, System.EventArgs e)
		{
			// Opens the three-level inversion view with a fresh Count_Three of N particles, the
			// Start button showing and takt back at zero.
			show_inverse_three = true;
			takt = 0;
			panel2.Visible = true;
			button7.Visible = true;
			button8.Visible = false;
			
			Main_Count = new Count_Three(N);
			Refresh();
		}
		//кнопки окна выбора накачки работают аналогично как на картинке
		void button5_Click(object sender, System.EventArgs e)
		{
			// Advances the scheme's electron one step per click. Three-level path: 1 → 3 (pump) →
			// 2 (relaxation) → 1 with a photon (emission). Four-level path: 1 → 4 → 3 → 2 with a
			// photon → 1. E.photon is cleared first so only the emitting step raises it, and
			// timer2 stops so the draw routine starts the new step's animation.
			E.photon = false;
			timer2.Enabled = false;
			int R = 0;
			if (E.e_level == 1)
			    {  
				if (show_scheme_three) R = 3;
				if (show_scheme_four) R = 4;
			   }
			if (E.e_level == 2)
			    {
			    	R = 1;
			    	if (show_scheme_three) E.photon = true;
			    }
			if (E.e_level == 3) 
				{
					R = 2;
					if (show_scheme_four) E.photon = true;
				}
			if (E.e_level == 4) {
				R = 3;
			}
			// e_priv_level keeps the level being left; draw_one_scheme_four needs it to draw the
			// final drop from E1 to E0.
			E.e_priv_level = E.e_level;
			E.e_level = R;
			this.Refresh();

		}
		//переходим в другое окошко
		void button6_Click(object sender, System.EventArgs e)
		{
			show_inverse_four = true;
			takt = 0;
			panel2.Visible = true;
			button7.Visible = true;
			button8.Visible = false;
			Main_Count = new Count_Four(N);
			Refresh();
		}
		//кнопки в панели инверсной населенности
		//старт
		void button7_Click(object sender, System.EventArgs e)
		{
			button7.Visible = false;
			button8.Visible = true;
			timer1.Enabled = true;
			// trackBar1 (100–300) maps to 300–100 ms, so dragging right speeds up the animation.
			timer1.Interval = 400 - trackBar1.Value;
			Refresh();
		}
		//стоп
		void button8_Click(object sender, System.EventArgs e)
		{
			button7.Visible = true;
			button8.Visible = false;
			timer1.Enabled = false;
			timer2.Enabled = false;
		}
		//сброс
		void button9_Click(object sender, System.EventArgs e)
		{
			// Disposes the current model, builds a new one of the same kind and returns to the
			// stopped state.
			Main_Count.Dispose();
			takt=0;
			//обновляем то что именно перед нами
			if (show_inverse_three) Main_Count = new Count_Three(N);
			if (show_inverse_four) Main_Count = new Count_Four(N);
			timer1.Enabled = false;
			button8.Visible = false;
			button7.Visible = true;
			Refresh();
		}
		//переход к оптическому резонатору
		void button10_Click(object sender, System.EventArgs e)
		{
			// Fresh flat-resonator model; takt restarts so the photon block begins at the left
			// mirror.
			Opt = new Count_Opt(1);
			show_rezonator = true;
			show_sphere_resonator = false;
			takt = 0;
			panel4.Visible = true;
			panel1.Visible = false;
			Refresh();
		}
		//обработка кнопок в Rezonator
		void button11_Click(object sender, System.EventArgs e)
		{
			//запускает объект времени
			timer1.Enabled = true;
			// trackBar2 (10–100) gives 100–10 ms per step.
			timer1.Interval = 110-trackBar2.Value;
			button11.Visible =false;
			button12.Visible = true;
		}

		void button12_Click(object sender, System.EventArgs e)
		{
			//стоп
			timer1.Enabled = false;
			button11.Visible =true;
			button12.Visible = false;
		}

		void button13_Click(object sender, System.EventArgs e)//сброс
		{
			//сброс
			Opt.Dispose();
			// The disposed model is replaced and the view returns to the stopped state with takt
			// at zero.
			Opt = new Count_Opt(1);
			takt=0;
			button12.Visible = false;
			button11.Visible =true;
			timer1.Enabled = false;
			Refresh();
		}

		//кнопка графиков
		void button14_Click(object sender, System.EventArgs e)
		{
			// Opens the parameter and plot screen with a default Graph_Count; the model clock is
			// stopped while it is shown.
			GrCount = new Graph_Count();
			timer1.Enabled = false;
			panel5.Visible = true;
		}

		void button15_Click(object sender, System.EventArgs e)
		{
			// Copies the inputs into a new Graph_Count: length L (15–25 cm) and gain alpha
			// (0.2–3.2 cm^-1). p2 takes the first-mirror input (integerInput2) and p1 the
			// second-mirror input (integerInput4), both 0–100 %. So is fixed at 1000. The empty
			// catch drops any exception thrown in this block.
			try
			{
				GrCount    = new Graph_Count();
				show_graphics =true;

				GrCount.pub_L     = integerInput1.Value;

				GrCount.pub_p2 = integerInput2.Value;

				GrCount.pub_p1 = integerInput4.Value;

				GrCount.pub_alpha = doubleInput4.Value;
				GrCount.pub_So    = 1000;

				Refresh();
			}
			catch{}
		}
		//показать графики
		void button17_Click(object sender, System.EventArgs e)
		{
			// Switches to the comparison plot. p1, p2 and the was/were flags are cleared on
			// GrCount before DrawGraphDiff reads it. DrawGraphDiff does not invalidate the chart,
			// so the Refresh that follows repaints it along with the form's other child controls.
			panel8.Visible = true;
			panel6.Visible = false;
			hScrollBar1.Visible = false;
			GrCount.pub_p1 = 0;
			GrCount.pub_p2 = 0;
			GrCount.was = false;
			GrCount.were = false;
			DrawGraphDiff();
		    Refresh();
		}
		//обработка событий при работе с панелью bolcman
		void button16_Click(object sender, System.EventArgs e)
		{
			// Opens the absorption/emission view with E2 at its highest position and a new
			// 20-particle Bolcman_Count.
			show_bolcman = true;
			vScrollBar1.Visible = true;
			vScrollBar1.Value = vScrollBar1.Minimum;
			Bolcman_H = vScrollBar1.Value;
			pictureBox3.Visible = true;
			panel7.Visible  = true;
			B_Count = new Bolcman_Count(20);
			// W is the E2–E1 gap in pixels (the lower line is at midH + 250) scaled by 1e12/150.
			// With midH = 400 and E2 at 190 the gap is 460 px, so W ≈ 3.07e12.
			B_Count.W = -((vScrollBar1.Value-midH-250)/150.0)*1e12;
			// The starting colour is violet, which matches the index (500 - 190)/52 = 5 that the
			// scroll handler would compute.
			B_Count.Color = PhotColor[5];
			timer1.Enabled = false;
			// button18 replaces this interval with 400 - trackBar3.Value when it starts the run.
			timer1.Interval = 2010-trackBar3.Value;
			takt=0;
			Refresh();
		}
		// пошел процесс
		void button18_Click(object sender, System.EventArgs e)
		{
			// Starts the animated run: the static view flag is swapped for the animated one and
			// the Stop button appears.
			timer1.Enabled = true;
			timer1.Interval = 400- trackBar3.Value;
			show_bolcman_inverse = true;
			timer3.Enabled =true;
			show_bolcman = false;
			button19.Visible = true;
		}
		// вернулись обратно в процессс поглощения и спонтанного испускания
		void button19_Click(object sender, System.EventArgs e)
		{
			// Stops the run and returns to the static equilibrium view with the level scroll bar
			// available again.
			timer1.Enabled =false;
			show_bolcman_inverse = false;
			show_bolcman = true;
			vScrollBar1.Visible = true;
			timer3.Enabled =false;
			button19.Visible = false;
		}
		// назад
		void button20_Click(object sender, System.EventArgs e)
		{
			// Leaves the plot and returns to the diffraction controls with the length scroll bar
			// visible.
			panel8.Visible = false;
			hScrollBar1.Visible = true;
			panel6.Visible = true;
		}
		void button21_Click(object sender, System.EventArgs e)
		{
			
		}
		//показать формулу
		void button22_Click(object sender, System.EventArgs e)
		{
			pictureBox2.Visible = !pictureBox2.Visible;
		}
		//сделать исчезновение в левом столбце	
		void button23_Click(object sender, System.EventArgs e)
		{
			//делаем невидимую левую колонку, освобождаем объект 
			//уровней и сбрасываем соответствующие пункты меню
			panel2.Visible  = false;
			// Leaves the inversion view: the model is disposed and the view flags are cleared, so
			// the next paint shows the menu again.
			Main_Count.Dispose();
			show_inverse_three = false;
			show_inverse_four = false;
			show_bolcman_inverse = false;
			Refresh();
		}
		
		//обработка события закрытия и выхода в меню
		void button24_Click(object sender, System.EventArgs e)
		{
			// Leaves the scheme view; with both scheme flags cleared, the repaint brings back the
			// menu.
			show_scheme_three = false;
			show_scheme_four = false;
			panel3.Visible = false;
			Refresh();
		}

		void button25_Click(object sender, System.EventArgs e)
		{
			// Leaves the resonator view; both resonator flags are cleared so neither resonator is
			// painted.
			panel4.Visible = false;
			show_rezonator = false;
			show_sphere_resonator = false;
			Refresh();
		}

		void button26_Click(object sender, System.EventArgs e)
		{
			// Closes the graph screen and restores the inputs to their designer defaults (20, 10,
			// 60, 2.9).
			show_graphics = false;
			integerInput1.Value = 20;
			integerInput2.Value = 10;
			integerInput4.Value = 60;
			doubleInput4.Value = 2.9;
			panel5.Visible = false;
		}

		void button27_Click(object sender, System.EventArgs e)
		{
			// Leaves the diffraction view: resets the build cycle and the button captions,
			// disposes GrCount and returns the scroll bar to its default of 762.
			show_diffraction = false;
			
			build = 0;
			buttonBuild.Text = "Построить";
			button17.Visible = false;
			GrCount.Dispose();
			hScrollBar1.Visible = false;
			hScrollBar1.Value = 762;
			panel6.Visible = false;
			build = 0;
			Refresh();
		}

		void button28_Click(object sender, System.EventArgs e)
		{
			// Leaves the absorption/emission screen and hides its scroll bar, colour scale and
			// controls.
			show_bolcman_inverse = false;
			show_bolcman = false;
			vScrollBar1.Visible = false;
			pictureBox3.Visible = false;
			panel7.Visible = false;
		}

		void button29_Click(object sender, System.EventArgs e)
		{
			// panel9 was added to Controls after most of the other panels, which places it below
			// them in z-order; BringToFront puts it on top.
			panel1.Visible = false;
			panel9.Visible = true;
			panel9.BringToFront();
		}

		void button30_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		void button31_Click(object sender, System.EventArgs e)
		{
			panel9.Visible = false;
			panel1.Visible = true;
		}

		void buttonBuild_Click(object sender, System.EventArgs e)
		{
			// Cycles build through 0, 1 and 2: the pre-increment is taken mod 3, so 2 → 3 → 0.
			// Each caption names the next action. The plot button appears only at stage 2, once
			// reflected rays and the loss fraction exist.
			build = (++build) % 3;
			if (build == 0)
			{
				button17.Visible = false;
				buttonBuild.Text = "Построить";
			}
			if (build == 1)
			{
				buttonBuild.Text = "Отразить";
			}
			if(build == 2)
			{
				buttonBuild.Text = "Скрыть";
				button17.Visible = true;
			}
			Refresh();
		}
		void buttonDiff_Click(object sender, System.EventArgs e)
		{
			// Opens the diffraction view with a fresh Graph_Count; any previous one is disposed
			// first.
			show_diffraction = true;
			
			panel6.Visible = true;
			
			res_width = hScrollBar1.Value - hScrollBar1.Minimum;
			hScrollBar1.Visible = true;

			if (GrCount != null) GrCount.Dispose();
			GrCount = new Graph_Count();

			Refresh();
		}
		//функция рисует фотон - волнистую линию со стрелкой на конце
		void draw_photon(PaintEventArgs e,int X1,int Y1,Color c)
		{
			//x-20, y+100 --- x-10, y+90 --- x, y+100
			Y1 = Y1 - 30;
			        // Y1 has been raised by 30, so the wave runs along y = Y1 + 70 from X1 - 20 to
			        // X1 + 60. Four three-point curves bulge 10 px alternately above and below
			        // that line. A 20 px shaft and two strokes then form the arrowhead at X1 + 80.
			        Point[] A = {
					new Point(X1-20,Y1+100),
					new Point(X1-10,Y1+90),
					new Point(X1,Y1+100)
			        };
			//x, y+100 --- x+10, y+110 --- x+20, y+100
			        Point[] B ={
					new Point(X1,Y1+100),
					new Point(X1+10,Y1+110),
					new Point(X1+20,Y1+100)
			        };
			//x+20, y+100 --- x+30, y+90 --- x+40, y+100
			        Point[] D = {
					new Point(X1+20,Y1+100),
					new Point(X1+30,Y1+90),
					new Point(X1+40,Y1+100)
			        };
			//x+40, y+100 --- x+50, y+110 --- x+60, y+100
			        Point[] F = {
					new Point(X1+40,Y1+100),
					new Point(X1+50,Y1+110),
					new Point(X1+60,Y1+100)
			        };
			        Pen p = new Pen (c,3);
			        SolidBrush B1 = new SolidBrush (c);
			        e.Graphics.DrawCurve(p,A,1);
			        e.Graphics.DrawCurve(p,B,1);
			        e.Graphics.DrawCurve(p,D,1);
			        e.Graphics.DrawCurve(p,F,1);
			e.Graphics.DrawLine(p,F[2].X, F[2].Y, F[2].X + 20, F[2].Y);
			e.Graphics.DrawLine(p,F[2].X + 20, F[2].Y - 1, F[2].X + 10, F[2].Y + 10);
			e.Graphics.DrawLine(p,F[2].X + 20, F[2].Y + 1, F[2].X + 10, F[2].Y - 10);
			p.Dispose(); B1.Dispose();
		}
		//параметры рисуемые при 3ёх уровневой 
		void draw_one_scheme_three(PaintEventArgs e)
		{
			// Both timers stop at the start of every paint. The branches below re-enable timer2
			// only while an animation is still running, so the view freezes as soon as a step
			// ends.
			timer1.Enabled = false;
			timer2.Enabled = false;
			timer2.Interval = 50;
			//нарисовали линии и обозначения
			int[] Y = {midH + 250, midH - 50, midH - 150};
			int[] X = {midW - 150, midW + 140, midW - 150};
			Pen p   = new Pen (Color.Black,3);
			int ShortEn = 300;
			e.Graphics.DrawString("Трехуровневая среда",new Font("Arial",30),Brushes.DarkSlateBlue,midW-50,50);
			e.Graphics.DrawString("верхний\n(метастабильный)\nлазерный\nуровень",new Font("Arial",20),Brushes.DarkSlateBlue,X[1]+ShortEn+5,Y[1]-60);
			e.Graphics.DrawString("нижний лазерный \n(основной) уровень",new Font("Arial",20),Brushes.DarkSlateBlue,X[2]+ShortEn+10,Y[0]-20);
			
			p.Color = Color.Black;
			e.Graphics.DrawLine(p,X[0],Y[0],X[0]+ShortEn,Y[0]);
			e.Graphics.DrawString("E",new Font("Arial",25),Brushes.Black,X[0]-60,Y[0]-20);
			e.Graphics.DrawString("1",new Font("Arial",20),Brushes.Black,X[0]-35,Y[0]-10);
			
			e.Graphics.DrawLine(p,X[1],Y[1],X[1]+ShortEn,Y[1]);
			e.Graphics.DrawString("E",new Font("Arial",25),Brushes.Black,X[1]-60,Y[1]-20);
			e.Graphics.DrawString("2",new Font("Arial",20),Brushes.Black,X[1]-35,Y[1]-10);
			
			e.Graphics.DrawLine(p,X[2],Y[2],X[2]+ShortEn,Y[2]);
			e.Graphics.DrawString("E",new Font("Arial",25),Brushes.Black,X[2]-60,Y[2]-20);
			e.Graphics.DrawString("3",new Font("Arial",20),Brushes.Black,X[2]-35,Y[2]-10);
			// смотрим уровень
			if (E.e_level==1)
			    {
				e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X[0]+ShortEn/2-30,Y[0]-30,60,60);
			    }
			//делаем накачку
			if (E.e_level==3)
			    {
			    	p.Color = Color.DarkSlateBlue;
			    	//координаты фотона накачки
			    	int X1 = X[0]+ShortEn/2;
			    	// The pump photon starts at x = 300 and moves 5 px per phot_fly step.
			    	// timer2_Tick also raises phot_fly, so it advances by two per tick while this
			    	// branch runs.
			    	int phot_X = 300+phot_fly*5;
			    	int Y1L = Y[0]-150;
			    	if (phot_X < X1-100)
			    		{
			    			phot_fly++;
			    			timer2.Enabled = true;
			    		}
			    	// фотон долетел до частицы
		    		if (phot_X >= X1-100 && phot_X < X1+100)
			    		{
			    			phot_fly++;
			    			timer2.Enabled = true;
			    			// Within 100 px either side of the particle, the photon is held at X1
			    			// - 100 while phot_fly keeps counting. With midW = 590, X1 = 590, so
			    			// the hold lasts from phot_fly 38 to 78.
			    			phot_X = X1-100;
			    		}
		    		// фотон поглощается - надо вернуть в изначальное положение
			    	if (phot_X >= X1-50)
			    		{
			    			// A clamped X1 - 100 fails this test, so only a raw position of X1 +
			    			// 100 or more ends the flight. The particle is then drawn on E3 and
			    			// button5 offers relaxation.
			    			phot_fly = 0;
			    			timer2.Enabled = false;
			    		}
			    	//рисуем частицу и фотон
			    	if (timer2.Enabled)
			    		{
			    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X1-30,Y[0]-30,60,60);
			    		draw_photon(e,phot_X,Y1L,Color.Green);
			    		e.Graphics.DrawString("  Накачка",new Font("Arial",25),Brushes.Green,X[0]-50,Y[2]+100);
			    		e.Graphics.DrawString("E  = E  - E ",new Font("Arial",25),Brushes.Green,X[0]-50,Y[2]+160);
			    		e.Graphics.DrawString("ф",new Font("Arial",15),Brushes.Green,X[0]-25,Y[2]+180);
			    		e.Graphics.DrawString("3         1",new Font("Arial",15),Brushes.Green,X[0]+45,Y[2]+180);
			    		//отрисовка перехода
			    		e.Graphics.DrawLine(p,X1,Y[0],X1,Y[2]);
			    		int Ys_beam = (Y[0]+Y[2])/2-100;
			    		e.Graphics.DrawLine(p,X1,Ys_beam,X1+10,Ys_beam+10);
			    		e.Graphics.DrawLine(p,X1,Ys_beam,X1-10,Ys_beam+10);
			    		}
			    	if (!(timer2.Enabled))
			    		{
			    		button5.Text = "Релаксация";
			    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X[2]+ShortEn/2-30,Y[2]-30,60,60);
			    		}
			    }
		    
		    if (E.e_level==2)
		    	{
		    		// The relaxation E3 → E2 is drawn for ten phot_fly steps; after that button5
		    		// offers emission.
		    		int X1 = X[1]+ShortEn/2-30; //cлева
		    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X1,Y[1]-30,60,60);
			    	p.Color = Color.DarkSlateBlue;
		    		timer2.Enabled = true;
		    		if (phot_fly > 10) timer2.Enabled = false;
		    		if (timer2.Enabled)
		    			{
		    				e.Graphics.DrawLine(p, X[2]+ShortEn/2, Y[2], X1+30, Y[1]);
		    				e.Graphics.DrawLine(p, X[1], Y[1]-50, X[1]-20,Y[1]-65);
		    				e.Graphics.DrawLine(p, X[1], Y[1]-50, X[1]-20,Y[1]-48);
		    			}
		    			else 
		    			{
		    				button5.Text = "Излучение";
		    				phot_fly = 0;
		    			}
		    		
		    	}
		    // Emission: the red photon leaves from above E2 and flies right until it passes
		    // 2*midW. The step then ends with the electron back on E1 and button5 offering the
		    // pump again.
		    if (E.photon)
		        {
		        	p.Color = Color.DarkSlateBlue;

		        	int X_s = 0, Y_s = 0, X_e = 0, Y_e = 0;
		        
		        	X_e = X[0]+ShortEn/2;
		        	Y_e = Y[0];
		        	
		        	X_s = X[1]+ShortEn/2;
		        	Y_s = Y[1];
		        	X_s = X_s + phot_fly*5;
		        	
		        	if (X_s < midW*2)
		        	{
		        		timer2.Enabled = true;
		        		phot_fly++;
		        		draw_photon(e,X_s,Y_s+50,Color.Red);
		        		e.Graphics.DrawLine(p,X_s-phot_fly*5,Y_s,X_e,Y_e);
		        		e.Graphics.DrawLine(p,X_e+54,Y_e-54,X_e+54,Y_e-74);
		        		e.Graphics.DrawLine(p,X_e+54,Y_e-54,X_e+74,Y_e-54);
		        		e.Graphics.DrawString("Излучение",new Font("Arial",25),Brushes.Red,X[0]-50,Y[2]+100);
		        		e.Graphics.DrawString("E  = E  - E ",new Font("Arial",25),Brushes.Red,X[0]-50,Y[2]+160);
		        		e.Graphics.DrawString("ф",new Font("Arial",15),Brushes.Red,X[0]-25,Y[2]+180);
		        		e.Graphics.DrawString("2        1",new Font("Arial",15),Brushes.Red,X[0]+45,Y[2]+180);
		        		
		        		
		        		return;
		        	}
		        	else
		        	{
	        			button5.Text = "Накачка";
		        		timer2.Enabled = false;
	        			phot_fly = 0;
		        		E.photon = false;
		        		return;
		        	}
		        		
		        }
		}
		//дополнительные параметры рисуемые при 4ёх уровневой
		void draw_one_scheme_four(PaintEventArgs e)
		{
			timer1.Enabled = false;
			timer2.Enabled = false;
			timer2.Interval = 50;
			// Four levels: E0 at midH + 200, E1 at midH + 100, E2 at midH - 100 and E3 at midH -
			// 200. E1 and E2 are offset 300 px to the right of E0 and E3.
			int[] Y = {midH + 200, midH + 100, midH - 100, midH - 200};
			int[] X = {midW - 150, midW + 150, midW + 150, midW - 150};
			Pen p   = new Pen (Color.Black,3);
			int ShortEn = 300;
			e.Graphics.DrawString("Четырехуровневая среда",new Font("Arial",30),Brushes.DarkSlateBlue,X[0],50);
			// обозначения
			e.Graphics.DrawLine(p,X[0],Y[0],X[0]+ShortEn,Y[0]);
			e.Graphics.DrawString("E",new Font("Arial",25),Brushes.Black,X[0]-60,Y[0]-20);
			e.Graphics.DrawString("0",new Font("Arial",20),Brushes.Black,X[0]-35,Y[0]-10);
			
			e.Graphics.DrawLine(p,X[1],Y[1],X[1]+ShortEn,Y[1]);
			e.Graphics.DrawString("E",new Font("Arial",25),Brushes.Black,X[1]-60,Y[1]-20);
			e.Graphics.DrawString("1",new Font("Arial",20),Brushes.Black,X[1]-35,Y[1]-10);
			
			e.Graphics.DrawLine(p,X[2],Y[2],X[2]+ShortEn,Y[2]);
			e.Graphics.DrawString("E",new Font("Arial",25),Brushes.Black,X[2]-60,Y[2]-20);
			e.Graphics.DrawString("2",new Font("Arial",20),Brushes.Black,X[2]-35,Y[2]-10);
			
			e.Graphics.DrawLine(p,X[3],Y[3],X[3]+ShortEn,Y[3]);
			e.Graphics.DrawString("E",new Font("Arial",25),Brushes.Black,X[3]-60,Y[3]-20);
			e.Graphics.DrawString("3",new Font("Arial",20),Brushes.Black,X[3]-35,Y[3]-10);
			
			p.Color = Color.DarkSlateBlue;
			e.Graphics.DrawString("верхний\n(метастабильный)\nлазерный\nуровень",new Font("Arial",20),Brushes.DarkSlateBlue,X[2]+ShortEn,Y[2]-60);
			e.Graphics.DrawString("нижний\nлазерный\nуровень",new Font("Arial",20),Brushes.DarkSlateBlue,X[1]+ShortEn,Y[1]-40);
			
			if (E.e_level==1)
			    {
				e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X[0]+ShortEn/2-30,Y[0]-30,60,60);
			    }
			// если накачка, то рисуем фотон накачки
			if (E.e_level==4)
			    {
			    	// The pump E0 → E3 uses the same approach, hold and release timing as the
			    	// three-level pump.
			    	p.Color = Color.DarkSlateBlue;
			    	
			    	//координаты фотона запуска
			    	int X1 = X[0]+ShortEn/2;
			    	int phot_X = 300+phot_fly*5;
			    	int Y1L = Y[0]-150;
			    	
			    	//столкновения
			    	if (phot_X < X1-100)
			    		{
			    			phot_fly++;
			    			timer2.Enabled = true;
			    		}
		    		if (phot_X >= X1-100 && phot_X < X1+100)
			    		{
			    			phot_fly++;
			    			timer2.Enabled = true;
			    			phot_X = X1-100;
			    		}
		    		
			    	if (phot_X >= X1-50)
			    		{
			    			phot_fly = 0;
			    			timer2.Enabled = false;
			    		}
			    	//если фотон еще не доехал и таймер активен то двигаем его
			    	if (timer2.Enabled)
			    		{
			    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X1-30,Y[0]-30,60,60);
			    		draw_photon(e,phot_X,Y1L,Color.Green);
			    		// прорисовка перехода
			    		e.Graphics.DrawLine(p,X1,Y[0],X1,Y[3]);
			    		int Ys_beam = midH - 150;
			    		e.Graphics.DrawLine(p,X1,Ys_beam,X1+10,Ys_beam+20);
			    		e.Graphics.DrawLine(p,X1,Ys_beam,X1-10,Ys_beam+20);
			    		e.Graphics.DrawString("  Накачка",new Font("Arial",25),Brushes.Green,X[0]-50,Y[2]+50);
			    		e.Graphics.DrawString("E  = E  - E ",new Font("Arial",25),Brushes.Green,X[0]-50,Y[2]+110);
			    		e.Graphics.DrawString("ф",new Font("Arial",15),Brushes.Green,X[0]-25,Y[2]+130);
			    		e.Graphics.DrawString("3        0",new Font("Arial",15),Brushes.Green,X[0]+40,Y[2]+130);
			    		}
			    	//если уже достигли уровня, рисуем частицу на верхнем уровне
			    	if (!(timer2.Enabled))
			    		{
			    		button5.Text = "Релаксация";
			    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X[3]+ShortEn/2-30,Y[3]-30,60,60);
			    		}
			    }
		    //релаксация на метастабильный уровень
		    if (E.e_level==3)
		    	{
		    	 // на каком он сейчас уровне
		    		int X1 = X[2]+ShortEn/2 - 30, Y1 = Y[2]; //cлева
		    		// The relaxation E3 → E2 is drawn for ten steps; after that button5 offers
		    		// emission.
		    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X1,Y1-30,60,60);
			    	p.Color = Color.DarkSlateBlue;
		    		timer2.Enabled = true;
		    		if (phot_fly > 10) timer2.Enabled = false;
		    		if (timer2.Enabled)
		    			{
		    				e.Graphics.DrawLine(p, X[3]+ShortEn/2,Y[3],X1+30,Y1);
		    				e.Graphics.DrawLine(p,X[2],Y1-50,X[2]-20,Y1-65);
		    				e.Graphics.DrawLine(p,X[2],Y1-50,X[2]-20,Y1-48);
		    			}
		    			else 
		    			{
		    				phot_fly = 0;
		    				button5.Text = "Излучение";
		    			}
		    			
		    		
		    	}
		    //релаксация с нижнего лазерного уровня в основное состояние
		    if (E.e_priv_level==2)
		        {
		        	// Final drop E1 → E0 after the emission step: by now button5 has set e_level
		        	// to 1 and e_priv_level to 2. The line shows for ten steps, then button5
		        	// offers the pump again.
		        	p.Color = Color.DarkSlateBlue;

		        	int X_s = 0, Y_s = 0, X_e = 0, Y_e = 0;
		        	
		        	X_s = X[0]+ShortEn/2;
		        	Y_s = Y[0];
		        	
		        	X_e = X[1]+ShortEn/2;
		        	Y_e = Y[1];
		        	
		        	timer2.Enabled = true;
		        	if (phot_fly > 10) timer2.Enabled = false;
		        	
		        	if (timer2.Enabled)
		        	{
		        		
		        		e.Graphics.DrawLine(p,X_e,Y_e,X_s,Y_s);
		        		e.Graphics.DrawLine(p,X_s+84,Y_s-28,X_s+100,Y_s-45);
		        		e.Graphics.DrawLine(p,X_s+84,Y_s-28,X_s+104,Y_s-25);
		        		
		        	}
		        	else 
		        	{
		        		phot_fly = 0;
		        		button5.Text = "Накачка";
		        		timer2.Enabled = false;
		        	}
		        }
           // излучение фотона
		    if (E.photon)
		        {
		        	// Emission E2 → E1: the electron is drawn on E1 while the red photon flies
		        	// right. At the edge, button5 offers relaxation, which leads to the E1 → E0
		        	// drop above.
		        	p.Color = Color.DarkSlateBlue;
		        	e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X[1]+ShortEn/2-30,Y[1]-30,60,60);
		        	int X_s = 0, Y_s = 0, X_e = 0, Y_e = 0;
		        
		        	X_e = X[1]+ShortEn/2;
		        	Y_e = Y[1];
		        	
		        	X_s = X[2]+ShortEn/2;
		        	Y_s = Y[2];
		        	X_s = X_s + phot_fly*5;
		        	
		        	if (X_s < midW*2)
		        	{
		        	timer2.Enabled = true;
		        	phot_fly++;
		        	draw_photon(e,X_s,Y_s+50,Color.Red);
		        	e.Graphics.DrawLine(p,X_s-phot_fly*5,Y_s,X_e,Y_e);
		        	e.Graphics.DrawLine(p,X_e,Y_e-60,X_e+10,Y_e-80);
		        	e.Graphics.DrawLine(p,X_e,Y_e-60,X_e-10,Y_e-80);
		        	e.Graphics.DrawString("Излучение",new Font("Arial",25),Brushes.Red,X[0]-50,Y[2]+50);
		        	e.Graphics.DrawString("E  = E  - E ",new Font("Arial",25),Brushes.Red,X[0]-50,Y[2]+110);
		        	e.Graphics.DrawString("ф ",new Font("Arial",15),Brushes.Red,X[0]-25,Y[2]+130);
		        	e.Graphics.DrawString("2         1",new Font("Arial",15),Brushes.Red,X[0]+40,Y[2]+130);
		        	return;
		        	}
		        	else 
		        	{
	        			timer2.Enabled = false;
	        			phot_fly = 0;
	        			button5.Text = "Релаксация";
		        		E.photon = false;
		        	}
		        }
		} 
		//функция, рисует одно состояние для 3ёхуровнего
		void draw_inverse_three(PaintEventArgs e)
		{
			//описываем коодинаты на плоскости
			//смещяем вниз
			midH += 100;
			// midH was raised by 100 just before this; the change lasts only until the next paint
			// recomputes it. Levels: E1 at midH + 150, E2 at midH - 100 and E3 at midH - 200.
			int[] Y = {midH + 150, midH - 100, midH - 200};
			Pen p   = new Pen (Color.DarkSlateBlue);
			p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			p.DashOffset = 5;
			p.Width = 3;
			// Multiplies the arrowhead offsets. It starts at 1 on every paint and becomes -1 once
			// a pump flight finishes in this pass, which flips the arrowheads of the particles
			// drawn after it.
			int beam_direction = 1;
			//большие надписи
			e.Graphics.DrawString("Инверсная населенность трехуровневой среды",new Font("Arial",30),Brushes.DarkSlateBlue,300,50);
			e.Graphics.DrawString("Оптическая накачка при энергии фотонов Е  = Е  - Е",new Font("Arial",20),Brushes.DarkSlateBlue,400,100);
			e.Graphics.DrawString("ф       3       1",new Font("Arial",15),Brushes.DarkSlateBlue,955,110);
			e.Graphics.DrawLine(Pens.Black,300,Y[0],2*midW,Y[0]);
			e.Graphics.DrawString("E",new Font("Arial",20),Brushes.Black,270,Y[0]-20);
			e.Graphics.DrawString("1",new Font("Arial",15),Brushes.Black,270+15,Y[0]-10);
			e.Graphics.DrawLine(Pens.Black,300,Y[1],2*midW,Y[1]);
			e.Graphics.DrawString("E",new Font("Arial",20),Brushes.Black,270,Y[1]-20);
			e.Graphics.DrawString("2",new Font("Arial",15),Brushes.Black,270+15,Y[1]-10);
			e.Graphics.DrawLine(Pens.Black,300,Y[2],2*midW,Y[2]);
			e.Graphics.DrawString("E",new Font("Arial",20),Brushes.Black,270,Y[2]-20);
			e.Graphics.DrawString("3",new Font("Arial",15),Brushes.Black,270+15,Y[2]-10);
			
			// Column per particle: with midW = 590 and N = 10, Xs = 88. Particles then sit at x =
			// 388, 476, … 1180 and are 39 px wide.
			int Xs = (2*midW-300)/N; // длина активной среды/Nчастиц у нас
			int diameter = Xs/2-5; // вычисляем диаметр будущей сферы-сфера чуть меньше столба приходящегося на частицу
			
			int Xtxt, Ytxt;
			
			int i;
			Electron e1;
			
			for (i=0; i<N; i++)
			{
				//если электрон переходит, то ему надо рисовать переходы
				e1 = Main_Count.E[i];
				int X_0 = 300+(i+1)*Xs;
				// e_level is 1-based, hence the -1 when indexing Y.
				int Y_i = Y[e1.e_level-1];
				if (e1.e_level!=e1.e_priv_level)
				    {
					// начало генерации и переходов
					if (e1.e_level==3) 
					{	
						// Pump: the model clock pauses while timer2 flies a green photon from x =
						// 300; timer1_Tick reset phot_fly, so each flight starts there. The photon
						// approaches until X_0 - 80 and waits there while the particle blinks. Its
						// unseen position runs on to X_0 + 300, 76 steps more; then timer1 resumes
						// and phot_fly resets.
						timer2.Enabled = true;
					    timer1.Enabled = false;
						//первый уровень наш таймер
						int phot_X = 300+phot_fly*5;
						int phot_Y = Y[0]-160;
						// новые координаты
						// столкновение 1
						if (phot_X < (X_0-80))
							{
								draw_photon(e,phot_X, phot_Y, Color.Green);
								e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);
							}
						// столкновение 2 
						if ((phot_X>=(X_0-80))&&(phot_X<(X_0+300)))
						    {
						    	// The caption goes to the right of the particle for the first
						    	// eight columns and 300 px to its left for the last two, which
						    	// keeps it on screen.
						    	if (i<8){
						    		Xtxt = X_0+10;
						    		Ytxt = phot_Y -20;
						    	}
						    	else {
						    		Xtxt = X_0-300;
						    		Ytxt = phot_Y -20;
						    	}
						    	draw_photon(e,X_0-80,phot_Y,Color.Green);
						    	e.Graphics.DrawString(" Накачка\n E  = E   - E",new Font("Arial",25),Brushes.Green,Xtxt,Ytxt);
						    	e.Graphics.DrawString(" ф",new Font("Arial",17),Brushes.Green,Xtxt+20,Ytxt+60);
						    	e.Graphics.DrawString("  3          1",new Font("Arial",15),Brushes.Green,Xtxt+90,Ytxt+60);
						    	
						    	// Blink: aquamarine for phot_fly 0–9 of every 20, dark otherwise.
						    	if (phot_fly%20<10){e.Graphics.FillEllipse(Brushes.Aquamarine,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);}
						    	else {e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);}
						    }
						    // столкновение 3
						if (phot_X > (X_0+300))
						    {
							timer2.Enabled = false;
							timer1.Enabled = true;
						        phot_fly = 0;
						        beam_direction = -1;
						    }
					}
					
					// Emission: for the first 100 phot_fly steps the particle blinks on its old
					// level beside the caption. A red photon then flies right from X_0 at 5 px per
					// step until it reaches 2*midW - 100, and at that point the model clock
					// resumes.
					if(e1.photon)
				        {
				        	
				        	int phot_X = X_0+(phot_fly-100)*5;
				        	int phot_Y = Y[1]+40;

				        	if(Main_Count.LastInverse) e.Graphics.DrawString("Инверсная населенность",new Font("Arial",25),Brushes.Red,2*midW-500,Y[1]-80);
				        	
				        	timer1.Enabled = false;
				        	
				        	timer2.Enabled = true;
				        	if(phot_fly < 100)
				        	{
				        		if(i<8){
				        			Xtxt=X_0+10;
				        			Ytxt=phot_Y-20;
				        		}
				        		else {
				        			Xtxt = X_0-300;
				        			Ytxt=phot_Y-20;
				        		}
				        		//рисуем текст испускания фотона
				        		e.Graphics.DrawString(" Испускание\n E  = E   - E",new Font("Arial",25),Brushes.Red,Xtxt,Ytxt);
				        		e.Graphics.DrawString("ф",new Font("Arial",17),Brushes.Red,Xtxt+30,Ytxt+55);
				        		e.Graphics.DrawString(" 2        1",new Font("Arial",17),Brushes.Red,Xtxt+100,Ytxt+55);
								if(phot_fly%20<10){e.Graphics.FillEllipse(Brushes.Aquamarine,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);}
								else {e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);}
				        	}
				        	
			        		if ((phot_fly >= 100)&&(phot_X < (2*midW-100)))
				        		{
				        		// рисуем фотон и переход между уровнями
				        		draw_photon(e,phot_X,phot_Y,Color.Red);
				        		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);
				        		e.Graphics.DrawLine(p,X_0,Y_i,X_0,Y[e1.e_priv_level-1]);
				        		e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0+10,Y_i-beam_direction*30);
				        		e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0-10,Y_i-beam_direction*30);
				        		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);
				        		}
				        	if (phot_X >= 2*midW-100) 
				        		{
				        		//фотон улетел за пределы среды
				        		timer1.Enabled = true;
				        		timer2.Enabled = false;
				        		}
				        }
				        
				        //Для имитации переходов по уровням и создания эффекта плавного перемещения
				        //будем использовать таймер  timer1
				    if (timer1.Enabled)
				        {
				        // Once the model clock runs again the flight is over, so the particle's
				        // photon flag is cleared and its transition is drawn as a static dashed
				        // arrow.
				        e1.photon = false;


				        e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y_i-diameter/2,diameter,diameter);
				        e.Graphics.DrawLine(p,X_0,Y_i,X_0,Y[e1.e_priv_level-1]);
				        e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0+10,Y_i-beam_direction*30);
				        e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0-10,Y_i-beam_direction*30);
				        if ((Main_Count.Inverse)&&(Main_Count.LastInverse)) e.Graphics.DrawString("Инверсная населенность",new Font("Arial",25),Brushes.Red,2*midW-500,Y[1]-80);
				        }
				    }
				// Particles that did not change level are drawn in place.
				if (e1.e_priv_level==e1.e_level)
				    {
					e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y_i-diameter/2,diameter,diameter);
				        if ((Main_Count.Inverse)&&(Main_Count.LastInverse)) e.Graphics.DrawString("Инверсная населенность",new Font("Arial",25),Brushes.Red,2*midW-500,Y[1]-80);
				    }
			}
		}
	    // рисуем состояние инверсной населенности для 4ёхуровневой среды
	    void draw_inverse_four(PaintEventArgs e)
		{
	    	//смещяем как и в 3ёхуровневой
			midH += 100;
			// Levels: E0 at midH + 150, E1 at midH + 20, E2 at midH - 200 and E3 at midH - 270,
			// with midH already raised by 100.
			int[] Y = {midH + 150, midH + 20, midH - 200, midH - 270};
			int beam_direction = 1;
			Pen p   = new Pen (Color.DarkSlateBlue);
			p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			p.DashOffset = 5;
			p.Width = 3;
			e.Graphics.DrawString("Инверсная населенность четырехуровневой среды",new Font("Arial",30),Brushes.DarkSlateBlue,300,50);
			e.Graphics.DrawString("Оптическая накачка при энергии фотонов Е  = Е  - Е",new Font("Arial",20),Brushes.DarkSlateBlue,400,100);
			e.Graphics.DrawString("ф       3       0",new Font("Arial",15),Brushes.DarkSlateBlue,955,110);
			e.Graphics.DrawLine(Pens.Black,300,Y[0],2*midW,Y[0]);
			e.Graphics.DrawString("E",new Font("Arial",20),Brushes.Black,270,Y[0]-20);
			e.Graphics.DrawString("0",new Font("Arial",15),Brushes.Black,270+15,Y[0]-10);
			e.Graphics.DrawLine(Pens.Black,300,Y[1],2*midW,Y[1]);
			e.Graphics.DrawString("E",new Font("Arial",20),Brushes.Black,270,Y[1]-20);
			e.Graphics.DrawString("1",new Font("Arial",15),Brushes.Black,270+15,Y[1]-10);
			e.Graphics.DrawLine(Pens.Black,300,Y[2],2*midW,Y[2]);
			e.Graphics.DrawString("E",new Font("Arial",20),Brushes.Black,270,Y[2]-20);
			e.Graphics.DrawString("2",new Font("Arial",15),Brushes.Black,270+15,Y[2]-10);
			e.Graphics.DrawLine(Pens.Black,300,Y[3],2*midW,Y[3]);
			e.Graphics.DrawString("E",new Font("Arial",20),Brushes.Black,270,Y[3]-20);
			e.Graphics.DrawString("3",new Font("Arial",15),Brushes.Black,270+15,Y[3]-10);
			
			int Xs = (2*midW-300)/N; // длина активной среды/Nчастиц у нас
			int diameter = Xs/2-5; // вычисляем диаметр будущей сферы-сфера чуть меньше столба приходящегося на частицу
			
			int Xtxt, Ytxt;
			
			int i;
			Electron e1;	
			
			for (i=0; i<N; i++)
			{
				e1 = Main_Count.E[i];
				int X_0 = 300+(i+1)*Xs;
				int Y_i = Y[e1.e_level-1];
				// Y_p is the height of the level being left.
				int Y_p = Y[e1.e_priv_level-1];
				//если электрон переходит, то ему надо рисовать переходы
				if (e1.e_level!=e1.e_priv_level)
				    {
					// начало генерации и переходов
					if (e1.e_level ==4 || (e1.e_level == 3 && e1.e_priv_level == 2)) 
					{	
						// A pump to E3 (green photon) and a lift from E1 to E2 (red photon) both
						// use the three-level pump's approach, wait and release timing. The photon
						// flies 150 px above the level being left.
						timer2.Enabled = true;
					    timer1.Enabled = false;
					    Color C = Color.AliceBlue;
					    if (e1.e_level == 4) C = Color.Green;
					    if (e1.e_level == 3) C = Color.Red;
						//первый уровень наш таймер
						int phot_X = 300+phot_fly*5;
						int phot_Y = Y_p-150;
						// новые координаты
						// столкновение 1
						if (phot_X < (X_0-80))
							{
								draw_photon(e,phot_X, phot_Y, C);
								e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);
							}
						// столкновение 2 
						if ((phot_X>=(X_0-80))&&(phot_X<(X_0+300)))
						    {
						    	if (i<8){
						    		Xtxt = X_0+10;
						    		Ytxt = phot_Y -20;
						    	}
						    	else {
						    		Xtxt = X_0-300;
						    		Ytxt = phot_Y -20;
						    	}
						    	draw_photon(e,X_0-80,phot_Y,C);
						    	e.Graphics.DrawString(" Накачка\n E  = E   - E",new Font("Arial",25),Brushes.Green,Xtxt,Ytxt);
						    	e.Graphics.DrawString("3         0",new Font("Arial",17),Brushes.Green,Xtxt+100,Ytxt+55);
						    	e.Graphics.DrawString("ф",new Font("Arial",17),Brushes.Green,Xtxt+28,Ytxt+50);
						    	if (phot_fly%20<10){e.Graphics.FillEllipse(Brushes.Aquamarine,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);}
						    	else {e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y[e1.e_priv_level-1]-diameter/2,diameter,diameter);}
						    }
						    // столкновение 3
						if (phot_X > (X_0+300))
						    {
						        timer2.Enabled = false;
						        timer1.Enabled = true;
						        phot_fly = 0;
						        beam_direction = -1;
						    }
					}
					
					if(e1.photon)
				        {
				        	
				        	int phot_X = X_0+(phot_fly-100)*5;
				        	// The emitted photon flies 50 px below E2 and is drawn 50 px higher
				        	// still; meanwhile the blinking particle stays on its old level Y_p.
				        	int phot_Y = Y[2]+50;
				        	
				        	timer1.Enabled = false;
				        	
				        	timer2.Enabled = true;
				        	if(phot_fly < 100)
				        	{
				        		if(i<8){
				        			Xtxt = X_0+10;
				        			Ytxt=phot_Y-20;
				        		}
				        		else {
				        			Xtxt = X_0-300;
				        			Ytxt=phot_Y-20;
				        		}
				        		//рисуем текст испускания фотона
				        		e.Graphics.DrawString(" Испускание\n E  = E   - E",new Font("Arial",25),Brushes.Red,Xtxt,Ytxt);
				        		e.Graphics.DrawString(" 2         1",new Font("Arial",17),Brushes.Red,Xtxt+95,Ytxt+55);
				        		e.Graphics.DrawString("ф",new Font("Arial",17),Brushes.Red,Xtxt+30,Ytxt+50);
								if(phot_fly%20<10){e.Graphics.FillEllipse(Brushes.Aquamarine,X_0-diameter/2,Y_p-diameter/2,diameter,diameter);}
								else {e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y_p-diameter/2,diameter,diameter);}
				        	
				        	}
				        	
			        	if ((phot_fly >= 100)&&(phot_X < (2*midW-100)))
				        	{
				        		// рисуем фотон и переход между уровнями
					        	draw_photon(e,phot_X,phot_Y-50,Color.Red);
				        		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y_i-diameter/2,diameter,diameter);
				        		e.Graphics.DrawLine(p,X_0,Y_i,X_0,Y[e1.e_priv_level-1]);
				        		e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0+10,Y_i-beam_direction*30);
				        		e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0-10,Y_i-beam_direction*30);
				        		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y_i-diameter/2,diameter,diameter);
				        	}
				        if (phot_X >= 2*midW-100) 
				        {
				        	//фотон улетел за пределы среды
				        	timer1.Enabled = true;
				        	timer2.Enabled = false;
				        }
				        }
				        
				        //Для имитации переходов по уровням и создания эффекта плавного перемещения
				        //будем использовать таймер  timer1
				    if (timer1.Enabled)
				    {
				    	e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y_i-diameter/2,diameter,diameter);
				        e.Graphics.DrawLine(p,X_0,Y_i,X_0,Y[e1.e_priv_level-1]);
				        e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0+10,Y_i-beam_direction*30);
				        e.Graphics.DrawLine(p,X_0,Y_i-beam_direction*20,X_0-10,Y_i-beam_direction*30);
				        
				        e1.photon = false;
				        if ((Main_Count.Inverse && Main_Count.LastInverse )) e.Graphics.DrawString("Инверсная населенность",new Font("Arial",25),Brushes.Red,2*midW-500,Y[1]-100);
			        }
				    }
				if (e1.e_priv_level == e1.e_level)
				    {
					e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0-diameter/2,Y_p-diameter/2,diameter,diameter);
				        if ((Main_Count.Inverse)&&(Main_Count.LastInverse)) e.Graphics.DrawString("Инверсная населенность",new Font("Arial",25),Brushes.Red,2*midW-500,Y[1]-100);
				    }
			}
		}
	    // рисуем резонатор
	    void draw_rezonator_scheme(PaintEventArgs e)
	    {
	    	// In this view midH is half the window height plus 100, not the paint's 16:10 value,
	    	// and it stays so for the rest of this paint.
	    	midH = this.Height/2 + 100;
	    	
	    	if (Opt.N>=1) e.Graphics.DrawString("Число фотонов в резонаторе\n                N = "+Opt.N,
				new Font("Arial",25),
				Brushes.DarkSlateBlue,
				midW-50,midH-300);
	    	
		    // The left mirror is a parallelogram from x 350 to 500. X_Center is the medium's left
		    // face and X_Far the same face moved right by midW - 350. XPower joins their top and
		    // far edges into the medium's body.
		    Point[] X_Near ={
		        	new Point(350,midH + 100),
		        	new Point(350,midH - 200),
		        	new Point(500,midH - 300),
		        	new Point(500,midH      )
		    };                            
		    Point[] X_Center ={
		        	new Point(500,midH + 40),
		        	new Point(500,midH - 110),
		        	new Point(630,midH - 182),
		        	new Point(630,midH - 042)
		    };
		    Point[] X_Far ={
		        	new Point(500 + (midW - 350),midH + 40),
		        	new Point(500 + (midW - 350),midH - 110),
		        	new Point(630 + (midW - 350),midH - 182),
		        	new Point(630 + (midW - 350),midH - 042)
		    };
		    Point[] XPower ={
		        	X_Center[0],
		        	X_Center[1],
		        	X_Center[2],
		        	X_Far[2],
		        	X_Far[1],
		        	X_Far[0]
		    };
		    
		    e.Graphics.FillPolygon(Brushes.Silver,X_Near);
		    e.Graphics.DrawPolygon(Pens.Black,X_Near);
		    
		    e.Graphics.FillPolygon(Brushes.PapayaWhip,X_Center);
		    e.Graphics.FillPolygon(Brushes.PapayaWhip,XPower);
		    
		    e.Graphics.DrawPolygon(Pens.Black,X_Center);
		    
		    int i;
		    // The right mirror is the left one moved right by midW.
		    for (i=0;i<4;i++) X_Near[i].X += midW;
		    
		    e.Graphics.FillPolygon(Brushes.Silver,X_Near);
		    e.Graphics.DrawPolygon(Pens.Black,X_Near);
		    e.Graphics.FillPolygon(Brushes.PapayaWhip,X_Far);
		    
		    e.Graphics.DrawPolygon(Pens.Black,X_Far);
		    
		    e.Graphics.DrawPolygon(Pens.Black,XPower);
		    
		    e.Graphics.DrawLine(Pens.Black,X_Center[1],X_Far[1]);
		    Pen p = new Pen(Color.Black);
		    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
		    p.DashOffset = 5;
		    p.Width = 1;
		    e.Graphics.DrawLine(p,X_Center[3],X_Far[3]);

		    int Ys = 0,z;
		    int midHs = midH - 100;
		    if (light<50) light++;
		    
		    // Same deltam as in timer1_Tick: with midW = 590 it is 113 steps of 5 px.
		    int deltam = -5 + midW/5; // длина активной среды / длину движущегося объекта = численность объектов
		    
		    // Folds takt into one round trip of 0 to 2*deltam - 1; for example, takt 230 becomes 4
		    // when a trip is 226 steps.
		    if (takt>=2*deltam)
		    	{
		    		takt = takt - (2*deltam)*((takt)/(2*deltam));
		    	}
		    // Outbound leg: the block's left x is 370 + 5*takt. Return leg: it starts near 370 +
		    // midW and moves left 5 px per step.
		    if (takt <= deltam) {Ys = 370 + takt*5;}
		    if (takt > deltam) {Ys = 370+midW-(takt%deltam)*5;}
		    
			int s = 20, FS = 20;

		    int Xe;
		    int k,l;
		    Electron el;
		    // Photons sit on a 7 × 7 grid with 20 px spacing. Each column k is raised 12·k px
		    // (6*k*20/10) and shifted 20 px right, which slants the block. Photons beyond x = 340
		    // + midW are drawn darker.
		    for (k=0;k<7;k++)
		    	for(l=0;l<7;l++)
		    	{
		    		if ((el = Opt.El[k][l])!=null)
 		    		{
		    			z = midHs+l*s-6*k*s/10;
		    			Xe = Ys+k*s;
		    			if (Xe<340+midW)
		    			e.Graphics.FillEllipse(Brushes.Coral,Xe,z,FS,FS);
		    			if (Xe>340+midW)
		    			e.Graphics.FillEllipse(Brushes.DarkSalmon,Xe,z,FS,FS);
		    		}
		    		// Output photons start past the right mirror at 370 + midW and move 5 px per
		    		// tick. They are dropped once through exceeds 30.
		    		if (Opt.through[k][l])
		    		{
		    			z = midHs+l*s-6*k*s/10;
		    			Xe = 370+midW+through*5+k*s;
		    			e.Graphics.FillEllipse(Brushes.Red,Xe,z,FS,FS);
		    			e.Graphics.DrawString("Лазерное\nизлучение",new Font("Arial",20),
					  Brushes.Red,2*midW-50,midH - 200);
		    			if (through>30) Opt.through[k][l] = false;
		    		}
		    	}
		    
		    if (lables)
		    {
		    	e.Graphics.DrawString("Непрозрачное зеркало",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,300,150);
		    	if (!transparency)
		    		e.Graphics.DrawString("Непрозрачное зеркало",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,2*midW-350,150);
		    	if (transparency)
		    		e.Graphics.DrawString("Полупрозрачное зеркало",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,2*midW-350,150);
		    	e.Graphics.DrawString("Активная среда",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,midW,midH+100);
		    	e.Graphics.DrawString("Увеличение числа фотонов при вынужденном испускании\n                             с заданной вероятностью",
					  new Font("Arial",20),
					  Brushes.DarkSlateBlue,midW-250,midH+200);
		    }
	    }
	    //сферический резонатор
	    void draw_sphere_resonator(PaintEventArgs e)
	    {
	    	// This view uses its own centre: midW lies halfway across the form plus the left
	    	// column, and the mirror radius is half the space to the right of the column. With a
	    	// 1280 px form and a 233 px column: midW = 756, R = 261, and the centres sit at x 509
	    	// and 821.
	    	midW = ((this.Width+panel2.Width)/2);
	    	midH = this.Height/2;
	    	int FS = 20;
	    	Pen p = new Pen(Color.Silver,5f);
	    	Opt.Sphere_R = (midW-panel2.Width)/2;
	    	Opt.Left_Centre 	= new Point(midW-(int)(0.95*Opt.Sphere_R),midH);
		 	Opt.Right_Centre 	= new Point(midW+(int)(0.25*Opt.Sphere_R),midH);
		 	
		 	int d = Opt.Right_Centre.X - Opt.Left_Centre.X;
		 	
		 	e.Graphics.DrawEllipse(p,Opt.Left_Centre.X-Opt.Sphere_R ,Opt.Left_Centre.Y-Opt.Sphere_R ,2*Opt.Sphere_R,2*Opt.Sphere_R);
		 	e.Graphics.DrawEllipse(p,Opt.Right_Centre.X-Opt.Sphere_R,Opt.Right_Centre.Y-Opt.Sphere_R,2*Opt.Sphere_R,2*Opt.Sphere_R);

		 	// Two full circles are drawn. A background-coloured rectangle from Left.X - 3R/4 to
		 	// about Right.X + 3R/4 then hides all but their outer arcs, leaving two facing curved
		 	// mirrors.
		 	e.Graphics.FillRectangle(Brushes.AliceBlue,Opt.Left_Centre.X - 3*Opt.Sphere_R/4,
		 	                         Opt.Right_Centre.Y - (8*Opt.Sphere_R/7),d-5+6*Opt.Sphere_R/4,4*Opt.Sphere_R);

		 	// The medium is a band R tall, centred on the axis and as wide as the mask.
		 	e.Graphics.FillRectangle(Brushes.PapayaWhip,Opt.Left_Centre.X - 3*Opt.Sphere_R/4,Opt.Left_Centre.Y - Opt.Sphere_R/2,
		 	                         (int)(1.5*Opt.Sphere_R) + Opt.Right_Centre.X-Opt.Left_Centre.X,Opt.Sphere_R);
		 	e.Graphics.DrawRectangle(Pens.Red,Opt.Left_Centre.X - 3*Opt.Sphere_R/4,Opt.Left_Centre.Y - Opt.Sphere_R/2,
		 	                         (int)(1.5*Opt.Sphere_R) + Opt.Right_Centre.X-Opt.Left_Centre.X,Opt.Sphere_R);

		    for (int i=0; i<7; i++)
		        for (int j = 0; j < 7; j++)
			    {
				    if(Opt.El[i][j]!=null)
				    {
					    int X = Opt.El[i][j].x;
					    int Y = Opt.El[i][j].y;
					    // The fill colour marks the photon's state, and later fills paint over
					    // earlier ones. Pink: vertical speed above 1 or more than R/3 off the
					    // axis. MistyRose: its away entry is set. Red, with the output caption:
					    // away set, nearly horizontal and close to the axis.
					    e.Graphics.FillEllipse(Brushes.IndianRed,X-20,Y-20,FS,FS);
				    
					    if(Math.Abs(Opt.El[i][j].V.vy)>1 || Math.Abs(Y-Opt.Right_Centre.Y)>Opt.Sphere_R/3)
					    {
						    e.Graphics.FillEllipse(Brushes.Pink,X-20,Y-20,FS,FS);
					    }
					    // away is indexed row by row as i*7 + j.
					    if(Opt.away[i*7+j] != 0)
					    {
						    e.Graphics.FillEllipse(Brushes.MistyRose,X-20,Y-20,FS,FS);
					    }
					    if(Opt.away[i*7+j] != 0 && Math.Abs(Opt.El[i][j].V.vy)<1 && Math.Abs(Y-Opt.Right_Centre.Y)<Opt.Sphere_R/3)
					    {
						    e.Graphics.FillEllipse(Brushes.Red,X-20,Y-20,FS,FS);
						    e.Graphics.DrawString("Лазерное\nизлучение",new Font("Arial",20),
					  Brushes.Red,Opt.Right_Centre.X + Opt.Sphere_R,Opt.Left_Centre.Y-Opt.Sphere_R/2);
					    }
				    }
			    }

		    e.Graphics.DrawString("Число фотонов в резонаторе\n                    N = " + Opt.N,
					  new Font("Arial",25),
					  Brushes.Red,Opt.Left_Centre.X+Opt.Sphere_R/2-200,midH - 220);



		    if (lables)
		    {
		    	e.Graphics.DrawString("Непрозрачное зеркало",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,Opt.Left_Centre.X - Opt.Sphere_R,Opt.Left_Centre.Y - Opt.Sphere_R);
		    	if (!transparency)
		    		e.Graphics.DrawString("Непрозрачное зеркало",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,Opt.Right_Centre.X - Opt.Sphere_R/4,Opt.Right_Centre.Y - Opt.Sphere_R);
		    	if (transparency)
		    		e.Graphics.DrawString("Полупрозрачное зеркало",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,Opt.Right_Centre.X - Opt.Sphere_R/4,Opt.Right_Centre.Y - Opt.Sphere_R);
		    	e.Graphics.DrawString("Активная среда",
					  new Font("Arial",25),
					  Brushes.DarkSlateBlue,Opt.Left_Centre.X+Opt.Sphere_R/4,midH+Opt.Sphere_R/2+50);
		    }
		    e.Graphics.DrawString("Увеличение числа фотонов при вынужденном испускании\n                             с заданной вероятностью",
				  new Font("Arial",20),
				  Brushes.DarkSlateBlue,Opt.Left_Centre.X - 3*Opt.Sphere_R/4,midH+Opt.Sphere_R/2+150);
	    }
	    //рисуем для panel5(графики), код рисования Графиков
	    void draw_graphics(PaintEventArgs e)
	    {
	    	//когда у нас графики посчитаны, то перерисовываем панель
	    	if (GrCount != null)
	    		{
	    		// The plot itself is drawn by panel5_Paint → DrawGraph; this only asks panel5 to
	    		// repaint.
	    		panel5.Refresh();
	    		}
	    }
	    //поглощение и спонтанное испускание, равновесное распределение
	    void draw_bolcman(PaintEventArgs e)
	    {
	    	Pen p = new Pen(Color.Green,3);
	    	SolidBrush B = new SolidBrush(B_Count.Color);
	    	pictureBox3.Visible = true;
	    	// The equilibrium populations NB1 and NB2 are recomputed on every paint from the
	    	// current W.
	    	B_Count.Recount_Energy();
	    	
	    	string[] L = {"625–740 нм","590–625 нм","565–590 нм","500–565 нм","440–500 нм","280–440 нм"};
	    	// Wavelength label from E2's height, one band per 52 px: 190 gives index 5 and 500
	    	// gives index 0.
	    	string s = L[(500-Bolcman_H)/52];
	    	e.Graphics.DrawLine(Pens.Black,400,midH+250,2*midW,midH+250);
	    	e.Graphics.DrawLine(p,400,Bolcman_H,2*midW,Bolcman_H);
	    	int Ys = 51;
	    	// Colour scale beside the scroll bar: six bands 51 px tall, stacked upward from y 450
	    	// with red lowest.
	    	for (int i=0; i<6; i++)
	    		{
	    			B.Dispose();
	    			B = new SolidBrush(PhotColor[i]);
	    			e.Graphics.FillRectangle(B,260,450-i*Ys,10,Ys);
	    		}
	    	// Column per particle: with midW = 590 and 20 particles, z = 39. Circles are then 28
	    	// px across (2 × 14) and start at x 420, 459, …
	    	int z = (2*midW-400)/B_Count.N;
	    	int diameter = z/2 - 5; // вычисляем диаметр будущей сферы-сфера чуть меньше столба приходящегося на частицу
			
	    	int y = 0;
			for (int i=0; i<B_Count.N; i++)
			{
				int X_0 = 420+i*z;
				y = 0;
				// Level-1 particles sit on the line at midH + 250 and level-2 particles on E2; any
				// other level leaves y at 0.
				if (B_Count.E[i].e_level == 1) y = midH + 250;
				if (B_Count.E[i].e_level == 2) y = Bolcman_H;
				e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0,y-diameter,2*diameter,2*diameter);
			}
			
			e.Graphics.DrawString("E ",
				new Font("Arial",25),
				Brushes.Brown, 350,midH+230);
				e.Graphics.DrawString("1 ",
				new Font("Arial",20),
				Brushes.Brown, 350+25,midH+240);
			e.Graphics.DrawString("E ",
				new Font("Arial",25),
				Brushes.Brown, 350,Bolcman_H-20);
				e.Graphics.DrawString("2 ",
				new Font("Arial",20),
				Brushes.Brown, 350+25,Bolcman_H-10);
	    	SolidBrush B1 = new SolidBrush(B_Count.Color);
	    	e.Graphics.DrawString("Поглощение  и  спонтанное  испускание",
		  			new Font("Arial",30),
		  			Brushes.DarkSlateBlue,
		  			2*midW/3-30,30
		  			);
		  	e.Graphics.DrawString("Длина волны поглощаемого/испускаемого света  "+s,
		  			new Font("Arial",23),
		  			B1,
		  			midW/2,midH+300
		  			);
		  	//выводим равновесное состояние
		  	e.Graphics.DrawString("Равновесное распределение: N  = "+B_Count.NB1+"    N  = "+B_Count.NB2,
		  		new Font("Arial",25),
		  		Brushes.Brown,
		  		2*midW/3,130
		  		);
		  e.Graphics.DrawString("1                      2",
		  		new Font("Arial",17),
		  		Brushes.Brown,
		  		2*midW/3+490,140
		  		);
	    }
	    //анимация поглощения и спонтанного испускания
	    void draw_bolcman_inverse(PaintEventArgs e)
	    {
	    	// The scroll bar and the colour scale are hidden during the run, so E2 cannot move
	    	// mid-flight.
	    	vScrollBar1.Visible = false;
	    	pictureBox3.Visible = false;
	    	Pen p = new Pen(Color.Green,3);
	    	// The photon clock runs at a tenth of the model clock: 200 ms gives 20 ms.
	    	timer2.Interval = 30*timer1.Interval/300;
	    	// рисуем линию разделения
	    	Pen DividerLine = new Pen(Color.DarkSlateBlue);
	    			DividerLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				    DividerLine.DashOffset = 5;
				    DividerLine.Width = 3;
				    
	    	// Seeded from the clock's milliseconds; used only to pick the colour of the passing
	    	// photon.
	    	Random r = new Random(DateTime.Now.Millisecond);
	    	e.Graphics.DrawLine(Pens.Black,400,midH+250,2*midW,midH+250);
	    	e.Graphics.DrawLine(p,400,Bolcman_H,2*midW,Bolcman_H);
	    	int z = (2*midW-400)/B_Count.N;
	    	int diameter = z/2 - 5; // вычисляем диаметр будущей сферы-сфера чуть меньше столба приходящегося на частицу
			string[] L = {"625–740 нм","590–625 нм","565–590 нм","500–565 нм","440–500 нм","280–440 нм"};
	    	string s = L[(500-Bolcman_H)/52];
	    	int y = 0;
			for (int i=0; i<B_Count.N; i++)
			{
				int X_0 = 420+i*z;
				y = 0;
				if (B_Count.E[i].e_level == 1) y = midH + 250;
				if (B_Count.E[i].e_level == 2) y = Bolcman_H;
				
				// N + 100 means no particle is animating. A flight sets NF to that particle's
				// index, so the generic draw at the end of the loop skips it.
				NF = B_Count.N + 100;
				// Spontaneous emission: a particle now on level 1 with its photon flag set sends a
				// photon right from its column at 5 px per light step. The model clock stays
				// stopped until the photon passes 2*midW + 100. Then light goes to -1, the flag
				// clears and timer1 resumes.
				if (B_Count.photon[i] && B_Count.E[i].e_level == 1)
				{
					light++;
					if (X_0 + 5*light < 2*midW + 100) 
                    { 
                    	timer2.Enabled = true;
                    	NF = i;
                    	timer1.Enabled = false;
                    	//рисуем фотон, испущенный частицей при переходе вниз
                    	draw_photon(e,X_0 + 5*light,Bolcman_H + 50,B_Count.Color);
			    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0,y-diameter,2*diameter,2*diameter);
			    		e.Graphics.DrawLine(DividerLine, X_0 + diameter, midH + 250, X_0 + diameter, Bolcman_H);
                    }
                    if (X_0 + 5*light >= 2*midW + 100) 
                    {
                    	light = -1;
                    	timer2.Enabled = false;
                    	NF = B_Count.N +100;
                    	timer1.Enabled = true;
                    	B_Count.photon[i] = false;
                    }
				}
				
				
				
				// Absorption: a particle on level 2 with its flag set. Two photons come from the
				// left. One, of another colour (Cfon), flies at x 250 + 5*light and passes
				// through. The other, of the level's colour, stops at X_0 - 60 while the particle,
				// still drawn on level 1, blinks. The flight ends when the passing photon reaches
				// 2*midW - 100.
				if (B_Count.photon[i] && B_Count.E[i].e_level == 2 )
				{
					light ++;
					// Cfon is picked only while timer1 still runs, which is the first frame of a
					// flight, so it keeps one colour throughout. The loop redraws until the colour
					// differs from the level's colour.
					if (timer1.Enabled) 
						{
						int t = r.Next(0,6);
						while (PhotColor[t] == B_Count.Color) t = r.Next(0,6);
						Cfon = PhotColor[t];
						}
					if (300 + light*5 < X_0-60)
					{
						timer2.Enabled = true;
                    	NF = i;
                    	timer1.Enabled = false;
                    	draw_photon(e,250 + light*5,midH + 200 -130,Cfon);
                    	draw_photon(e,300 + light*5,midH + 200 -100,B_Count.Color);
			    		e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0,midH + 250-diameter,2*diameter,2*diameter);
					}
					if (300 + light*5 >= X_0 - 60 && 250+light*5 < 2*midW -100)
					{
						timer2.Enabled = true;
                    	NF = i;
                    	timer1.Enabled = false;
						draw_photon(e,250 + light*5,midH + 200 -130,Cfon);
						draw_photon(e,X_0-60,midH + 200 -100,B_Count.Color);
						if (light%20<10)
						e.Graphics.FillEllipse(Brushes.Aquamarine,X_0,midH + 250-diameter,2*diameter,2*diameter);
						if (light%20>10)
						e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0,midH + 250-diameter,2*diameter,2*diameter);
					}
					if (250+light*5 >= 2*midW -100)
					{
						light = -1;
						B_Count.photon[i] = false;
						timer2.Enabled = false;
						timer1.Enabled  = true;
						NF = B_Count.N + 100;
						e.Graphics.DrawLine(DividerLine, X_0 + diameter, midH + 250, X_0 + diameter, Bolcman_H);
					}
				}
				
				// The other particles, and every particle while the model clock runs, are drawn at
				// their current level.
				if(NF != i || timer1.Enabled)
					e.Graphics.FillEllipse(Brushes.DarkSlateBlue,X_0,y-diameter,2*diameter,2*diameter);
		  }
		  SolidBrush B1 = new SolidBrush(B_Count.Color);
		  e.Graphics.DrawString("Поглощение  и  спонтанное  испускание",
		  			new Font("Arial",30),
		  			Brushes.DarkSlateBlue,
		  			2*midW/3-30,30
		  			);
		  	e.Graphics.DrawString("Текущее распределение:  N  = "+B_Count.N1+"    N  = "+B_Count.N2,
		  		new Font("Arial",25),
		  		Brushes.Brown,
		  		2*midW/3,80
		  		);
		  	e.Graphics.DrawString("1                      2",
		  		new Font("Arial",17),
		  		Brushes.Brown,
		  		2*midW/3+430,90
		  		);
		  	e.Graphics.DrawString("1                      2",
		  		new Font("Arial",17),
		  		Brushes.Brown,
		  		2*midW/3+490,140
		  		);
		  	e.Graphics.DrawString("Равновесное распределение: N  = "+B_Count.NB1+"    N  = "+B_Count.NB2,
		  		new Font("Arial",25),
		  		Brushes.Brown,
		  		2*midW/3,130
		  		);
		  	e.Graphics.DrawString("Длина волны поглощаемого/испускаемого света  "+s,
		  			new Font("Arial",23),
		  			B1,
		  			midW/2,midH+300
		  			);
		  	
		  	e.Graphics.DrawString("E ",
				new Font("Arial",25),
				Brushes.Brown, 350,midH+230);
				e.Graphics.DrawString("1 ",
				new Font("Arial",20),
				Brushes.Brown, 350+25,midH+240);
			e.Graphics.DrawString("E ",
				new Font("Arial",25),
				Brushes.Brown, 350,Bolcman_H-20);
				e.Graphics.DrawString("2 ",
				new Font("Arial",20),
				Brushes.Brown, 350+25,Bolcman_H-10);
	    	
		  	// Scatters random coloured dots at both sides, between the two levels.
		  	draw_chaos(e);
		
	    }
	    void draw_chaos(PaintEventArgs e)
	    {
	    	// Fifty dots per paint. x is jittered from -100 to 29 around 300 and around 2*midW +
	    	// 100, and y falls anywhere between E2 and E1. Each dot gets a random spectrum colour
	    	// from a generator seeded by the clock's milliseconds.
	    	int z = 50;
	    	Random r = new Random(DateTime.Now.Millisecond);
	    	
	    	SolidBrush B = new SolidBrush(Color.Black);
	    	
	    	for (int i=0; i<z; i++)
	    	{
	    		int x = r.Next(-100,30);
	    		int y = r.Next(Bolcman_H,midH+250);
	    		B.Dispose();
	    		B = new SolidBrush(PhotColor[r.Next(0,6)]);
	    		e.Graphics.FillEllipse(B,300+x,y,20,20);
	    		e.Graphics.FillEllipse(B,2*midW+x+100,y,20,20);
	    	}
	    }
	    //рисовка диффракции
	    void draw_diffraction(PaintEventArgs e)
	    {
	    	// считаем длину активной среды по формуле
	    	res_width = hScrollBar1.Value-hScrollBar1.Minimum+138;
	    	// Scroll value to medium length: value - 438 + 138 px, so the default 762 gives 462
	    	// px. max = (1170 - 300)/10 = 87 px is one scale division, which makes pub_L = 462/87
	    	// = 5 in integer division.
	    	int max = (hScrollBar1.Maximum -300)/10;
	    	//присваиваем длину по формуле - то что высчитывается
	    	GrCount.pub_L = res_width/max;
	    	// The graph model gets fixed settings for this view: gain 3.2, mirror values p1 and p2
	    	// zeroed, So = 20, and S and SD cleared on every paint.
	    	GrCount.pub_alpha = 3.2;
	    	GrCount.pub_p1 = 0;
	    	GrCount.pub_p2 = 0;
	    	GrCount.pub_So = 20;
	    	GrCount.pub_S = 0;
	    	GrCount.pub_SD = 0;
	    	
	    	// The right mirror stands 20 px past the scroll bar's maximum, at x = 1190. The medium
	    	// starts at midW/2, and the left mirror sits 20 px before it.
	    	int X = hScrollBar1.Maximum+20;
	    	
	    	
	    	e.Graphics.FillRectangle(Brushes.PapayaWhip,midW/2,3*midH/4,res_width,res_height);
	    	e.Graphics.DrawRectangle(Pens.Red,midW/2,3*midH/4,res_width,res_height);
	    	
	    	e.Graphics.FillRectangle(Brushes.Silver,X,midH/2,10,res_height+midH/2);
	    	e.Graphics.DrawRectangle(Pens.Black,X,midH/2,10,res_height+midH/2);
	    	
	    	e.Graphics.FillRectangle(Brushes.Silver,midW/2-20,midH/2,10,res_height+midH/2);
	    	e.Graphics.DrawRectangle(Pens.Black,midW/2-20,midH/2,10,res_height+midH/2);
	    	
	    	//пусть наш лазер моделирует 50 лучей с шагом угла расходимости pi/700 rad
	    	int N = 50; 
	    	// Fifty rays spread in steps of π/700 rad around ray 25. Ray i leaves at (i -
	    	// 25)·π/700, from -25π/700 ≈ -0.112 rad up to 24π/700.
	    	double delta_f = Math.PI/700;
	    	
	    	// res_height/N is integer division: 200/50 = 4 px between ray origins.
	    	double Delta = res_height/N;
	    	int diff_N = 0, phot_t = 0;
	    	Point[] basis = new Point[N], start = new Point[N], end = new Point[N];
	    	
	    	Color C = Color.Red;
	    	Pen p = new Pen(C,1);
	    	//building
	    	if (build > 0)
	    	{
	    	for (int i=0; i<N; ++i)
	    	{
	    		// Each ray starts at the medium's right face and travels to the mirror with a
	    		// vertical offset of (X - basis.X)·tan(angle). It returns over the same distance,
	    		// which doubles the offset. Example with midW = 590, midH = 400 and length 462:
	    		// basis.X = 757 and the distance is 433. Ray 0 has tan ≈ -0.113, so start.Y ≈ 251
	    		// and end.Y ≈ 202, above the medium's top at 300.
	    		basis[i] = new Point(midW/2 + res_width, (int)(3*midH/4+i*Delta));
	    		start[i] = new Point(X, (int)(basis[i].Y+(X - basis[i].X)*Math.Tan(delta_f*(i-N/2))));
	    		end[i]   = new Point(basis[i].X, (int)(start[i].Y+(X - basis[i].X)*Math.Tan(delta_f*(i-N/2))));
	    		p.Dispose();
	    		// Stage 1 draws only the outgoing rays.
	    		if (build == 1)
	    		{
	    			p = new Pen(Color.DarkRed,3);
	    			e.Graphics.DrawLine(p,basis[i],start[i]);
	    		}
	    		else
	    		{
	    			// Stage 2 draws the returning rays: red if they land within the medium's
	    			// height, blue if they miss. Misses are counted in phot_t, so the example's
	    			// ray 0 counts as one.
	    			if (end[i].Y>=3*midH/4 && end[i].Y <= 3 * midH/4 + res_height)
	    			{
	    				C = Color.Red;
	    				diff_N ++;
	    			}
	    			if (end[i].Y < 3*midH/4 || end[i].Y > 3 * midH/4 + res_height)
	    			{
	    				C = Color.DarkSlateBlue;
	    				phot_t++;
	    			}
	    			p = new Pen(C,3);
	    			e.Graphics.DrawLine(p,start[i],end[i]);
	    		}
	    	}
	    	// Loss fraction = misses / 50. It is updated only while build > 0 and shown only from
	    	// stage 2.
	    	GrCount.pub_diff = (double)phot_t/N;
	    	}
	    	Pen P2 = new Pen(Color.DarkSlateBlue,3);
	    	
	    	// Scale of eleven ticks, max px apart, above the scroll bar, with long ticks at 0, 5
	    	// and 10.
	    	for (int i=0; i<11; i++)
	    	{
	    		int hei = 10;
	    		switch (i)
	    		{
	    			case 0:
	    			case 5:
	    			case 10:
	    			hei = 30;
	    			break;
	    			
	    			default:
	    			break;
	    		}
	    		e.Graphics.DrawLine(P2,midW/2-20+i*max+20,hScrollBar1.Location.Y-5,midW/2-20+i*max+20,hScrollBar1.Location.Y-hei-5);
	    	}
	    	e.Graphics.DrawLine(P2,midW/2,hScrollBar1.Location.Y-5,midW/2+10*max,hScrollBar1.Location.Y-5);
	    	P2.Dispose();
	    	e.Graphics.DrawString("Потери, связанные с дифракционной расходимостью ",
				new Font("Arial",30),
				Brushes.DarkSlateBlue,panel7.Width-10,50);
	    	if (build>1) 
	    		{
	    		e.Graphics.DrawString("Диффракционные потери   "+ GrCount.pub_diff,
				new Font("Arial",25),
				Brushes.DarkSlateBlue,midW+100,midH/2-90);
	    		}
	    	e.Graphics.DrawString("Длина активной среды ",
				new Font("Arial",25),
				Brushes.DarkSlateBlue,midW,hScrollBar1.Location.Y+20);
	    }
	    
	    //функция рисования графика числа фотонов
	    void DrawGraph()
	    {
	    	// Stops both timers, then fills eleven points with one GrCount.count() call per pass,
	    	// x = 0..10. A null GrCount or any chart error ends the method silently in the empty
	    	// catch.
	    	try
	    	{
	    		timer1.Enabled = false;
			timer2.Enabled = false;
	    		//описали переменную Graph Pane, которая имеет тип Графика из библиотеки
		ZedGraph.GraphPane M = zedGraphControl1.GraphPane;
		//Чистим график
		M.CurveList.Clear();
		//проставляем заголовок
		M.Title.Text = "Зависимоcть количества фотонов в резонаторе от времени";
		//Создаём список точек для Графика
		ZedGraph.PointPairList List = new ZedGraph.PointPairList();
		//ставим размер времени
		double X0 = 0, XN=10;
		M.XAxis.MajorGrid.IsVisible = true;
		M.XAxis.MajorGrid.DashOn = 10;
		M.XAxis.MajorGrid.DashOff = 5;
		M.YAxis.MajorGrid.IsVisible = true;
		M.YAxis.MajorGrid.DashOn = 10;
		M.YAxis.MajorGrid.DashOff = 5;
		M.YAxis.MinorGrid.IsVisible = true;
		M.YAxis.MinorGrid.DashOn = 1;
		M.YAxis.MinorGrid.DashOff = 2;
		M.XAxis.MinorGrid.IsVisible = true;
		M.XAxis.MinorGrid.DashOn = 1;
		M.XAxis.MinorGrid.DashOff = 2;		
		
		//Шаг считаем
		
		double h; // h-deltax
		//и говорим, что все настройки по X auto
		M.XAxis.Scale.MinAuto = true;
		M.XAxis.Scale.MaxAuto = true;
		M.YAxis.Scale.MinAuto = true;
		M.YAxis.Scale.MaxAuto = true;
		h = 1;
		int N = 0;
		double [] YT = new double [11];
    		// h = 1 is exact in double, so the loop runs exactly 11 times and stays within YT. The
    		// local N counts the points and hides the field N.
    		for (double x1=X0; x1<=XN; x1 = x1 + h)
    		{	
    			YT[N] = GrCount.count();
    			N++;
    		}
    		double max1 = 0;
		for (int i=0; i<11; i++) if (YT[i]>max1) max1=YT[i];
		// Normalises so the largest point becomes 1000: with a maximum of 250, a value of 50
		// becomes 200.
		for (int i=0; i<11; i++) YT[i] = 1000*YT[i]/max1;
    		for(int i=0; i<11; i++) List.Add(X0+i, YT[i]);
    		
    		//чистим объекты
		M.GraphObjList.Clear();
		
		//Рисуем линию
		ZedGraph.LineItem curve = M.AddCurve("Число фотонов без учета дифракционной расходимости",List,Color.Red,ZedGraph.SymbolType.Circle);
		curve.Symbol.Fill.Type = ZedGraph.FillType.Solid;
		curve.Symbol.Fill.Color = Color.Red;
		curve.Line.Width = 3;
		// Only the points are shown; the connecting line is hidden. After the titles, AxisChange
		// rescales the auto axes to the new points and Invalidate redraws.
		curve.Line.IsVisible = false;
		M.XAxis.Title.Text = "Число проходов резонатора ";
		M.YAxis.Title.Text = "Количестов фотонов ";
		//выводим на экран
		zedGraphControl1.AxisChange();
		zedGraphControl1.Invalidate();
		
	    	}
	    	catch
	    	{
	    	}
	}
         void DrawGraphDiff()
         {
         	// Builds the comparison plot from the current GrCount. At each of eleven steps
         	// diff_count() is read first, then count(), giving the curves with and without
         	// diffraction loss.
         	timer1.Enabled = false;
		timer2.Enabled = false;
	    		//описали переменную Graph Pane, которая имеет тип Графика из библиотеки
		ZedGraph.GraphPane M = zedGraphControl2.GraphPane;
		//Чистим график
		M.CurveList.Clear();
		//проставляем заголовок
		M.Title.Text = "Зависимоcть количества фотонов в резонаторе от времени";
		//Создаём список точек для Графика
		ZedGraph.PointPairList List = new ZedGraph.PointPairList();
		ZedGraph.PointPairList List2 = new ZedGraph.PointPairList();
		
		//ставим размер времени
		double X0 = 0, XN=10, h = 1;
		double x, y1=1, y2=1;
		
		//Шаг считаем
    		for (x=X0; x<=XN; x = x + h)
    		{	
    			y2 = GrCount.diff_count();
    			y1 = GrCount.count();
    			List.Add(x,y1);
    			List2.Add(x,y2);
    		}
		
    		//чистим объекты
		M.GraphObjList.Clear();
		
		//Рисуем линию
		ZedGraph.LineItem curve1 = M.AddCurve("Число фотонов без учета дифракционной расходимости",List,Color.Red,ZedGraph.SymbolType.Circle);
		curve1.Symbol.Fill.Type = ZedGraph.FillType.Solid;
		curve1.Symbol.Fill.Color = Color.Red;
		curve1.Line.IsVisible = false;
		curve1.Line.Width = 3;
		ZedGraph.LineItem curve2 = M.AddCurve("Число фотонов c учетом дифракционной расходимости",List2,Color.DarkSlateBlue,ZedGraph.SymbolType.Circle);
		curve2.Line.Width = 3;
		curve2.Symbol.Fill.Type = ZedGraph.FillType.Solid;
		curve2.Symbol.Fill.Color = Color.DarkSlateBlue;
		curve2.Line.IsVisible = false;
		
		M.XAxis.MajorGrid.IsVisible = true;
		M.XAxis.MajorGrid.DashOn = 10;
		M.XAxis.MajorGrid.DashOff = 5;
		M.YAxis.MajorGrid.IsVisible = true;
		M.YAxis.MajorGrid.DashOn = 10;
		M.YAxis.MajorGrid.DashOff = 5;
		M.YAxis.MinorGrid.IsVisible = true;
		M.YAxis.MinorGrid.DashOn = 1;
		M.YAxis.MinorGrid.DashOff = 2;
		M.XAxis.MinorGrid.IsVisible = true;
		M.XAxis.MinorGrid.DashOn = 1;
		M.XAxis.MinorGrid.DashOff = 2;		
		
		//и говорим, что все настройки по X auto
		M.XAxis.Scale.MinAuto = true;
		M.XAxis.Scale.MaxAuto = true;
		M.YAxis.Scale.MinAuto = true;
		M.YAxis.Scale.MaxAuto = true;
		
    		M.XAxis.Title.Text = "Число проходов резонатора       ";
		M.YAxis.Title.Text = "Количестов фотонов ";
		//выводим на экран
		zedGraphControl2.AxisChange();
         }
	    //переключение потерь на втором зеркале
	    void checkBox3_CheckedChanged(object sender, System.EventArgs e)
	    {
	    	// Flips the mirror mode on each change. The run stops and Start is shown, so the new
	    	// mode applies from a fresh start.
	    	transparency = !transparency;
		timer1.Enabled = false;
	    	button12.Visible = false;
	    	button11.Visible =true;
		Refresh();
		
	    }
	    //анимационная часть для слайдеров. 
	    void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	    {
	    	// Moving E2 recomputes the gap W and the colour. Example: at 320 with midH = 400, W =
	    	// -((320 - 650)/150)·1e12 = 2.2e12, and the colour index is (500 - 320)/52 = 3, green.
	    	Bolcman_H = vScrollBar1.Value;
	    	B_Count.W = -((Bolcman_H-midH-250)/150.0)*1e12;
	    	B_Count.Color = PhotColor[(500-Bolcman_H)/52];
	    	Refresh();
	    }
	    
	    void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	    {
	    	Refresh();
	    }
	    
	    void trackBar1_Scroll(object sender, System.EventArgs e)
	    {
	    	// 300–100 ms for the model clock, with the photon clock at a tenth of that.
	    	timer1.Interval = 400 - trackBar1.Value;
		    timer2.Interval = timer1.Interval/10;
	    }
	    
	    void trackBar2_Scroll(object sender, System.EventArgs e)
	    {
	    	timer1.Interval = 110-trackBar2.Value;
	    }
	    
	    void trackBar3_Scroll(object sender, System.EventArgs e)
	    {
	    	// Same mapping as trackBar1: 100–300 gives 300–100 ms.
	    	timer1.Interval = 400- trackBar3.Value;
	    }
	    
	    void radioButton1_CheckedChanged(object sender, System.EventArgs e)
	    {
	    	// Both radio handlers run when the choice changes, one for the button losing its check
	    	// and one for the button gaining it. Each flips its own view flag, forces the other
	    	// view's flag off, stops the run and builds a fresh Count_Opt.
	    	show_rezonator = !show_rezonator;
	    	show_sphere_resonator = false;
	    	timer1.Enabled = false;
	    	button12.Visible = false;
	    	button11.Visible =true;
	    	Opt = new Count_Opt(1);
	    	Refresh();
	    }
	    
	    void radioButton2_CheckedChanged(object sender, System.EventArgs e)
	    {
	    	show_sphere_resonator = !show_sphere_resonator;
	    	show_rezonator = false;

	    	timer1.Enabled = false;
	    	button12.Visible = false;
	    	button11.Visible =true;
	    	Opt = new Count_Opt(1);
	    	Refresh();
	    }
	}
}
