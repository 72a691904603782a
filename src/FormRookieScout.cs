/*
 * Shows a scouting report for the draft rookies held in MyGame.rookies and lets the player send
 * one of the team's scouts to study a chosen rookie. The caller must set MyGame, the background
 * images and rus, then call Load2. Load2 fills the rookie combo box, collects the free scouts into
 * MyScouts and builds the scout context menu. Picking a rookie runs Zapolnitel through
 * comboBox1_SelectedIndexChanged, and every other handler works on the rookie at the shared index
 * field. Choosing a menu entry charges the team budget, calls SetScoutTarget, and then rebuilds
 * MyScouts and the menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TBM2010 {
  public class FormRookieScout : Form {

    /// <summary>
    /// Set in the constructor before InitializeComponent, because the designer code reads it to
    /// pick the button and title texts.
    /// </summary>
    protected bool eng;
    /// <summary>
    /// Index into MyGame.rookies of the rookie on screen; it stays 0 until the combo selection
    /// changes, so Load2 reads rookies[0].
    /// </summary>
    public int index;
    /// <summary>
    /// Chooses the background image and the height/weight format; it is separate from eng, which
    /// only picks the language of fixed texts.
    /// </summary>
    public bool rus;
    /// <summary>
    /// Read only in FormRookieScout_Load, so it must be set before the form is shown to turn the
    /// hidden button into Edit.
    /// </summary>
    public bool editDraft;
    public Image fon_rus;
    public Image fon_eng;
    public CMyDoc MyGame;
    /// <summary>
    /// Team staff flagged as scout and tr_avaliable, in slot order; a menu item's Name holds its
    /// position in this array.
    /// </summary>
    public CPersonal[] MyScouts;
    /// <summary>
    /// Built by Load2; button_scout_Click shows it, so Load2 must run before the Scout button is
    /// used.
    /// </summary>
    public ContextMenuStrip cms;

    public FormRookieScout(bool engl) {
      eng = engl;
      InitializeComponent();
      ShowInTaskbar = false;
      editDraft = false;
    }
    /// <summary>
    /// On disposing, eg releases the designer components and the context menu before the base Form
    /// cleans up.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        this.eg();
      }
      base.Dispose(disposing);
    }

    private void eg() {
      if (components != null) components.Dispose();
      MyScouts = null;
      if (cms != null) cms.Dispose();
    }

    public Label label_name;
    public Label label_pos1;
    public Label label_pos2;
    public ComboBox comboBox1;
    public Label label_height;
    public Label label_weight;
    public Label label_age;
    public Label label_nation;
    public Label label_prognoz;
    public Label defAw;
    public Label steal;
    public Label block;
    public Label posit;
    public Label defReb;
    public Label inside;
    public Label fg;
    public Label n3pts;
    public Label ft;
    public Label dunk;
    public Label drib;
    public Label avoid;
    public Label pass;
    public Label passCre;
    public Label dunkCre;
    public Label speed;
    public Label jump;
    public Label agil;
    public Label hard;
    public Label fat;
    public Label lead;
    public Label aggr;
    public Label flair;
    public Label greed;
    public Label flove;
    public Label offReb;
    public Button button_OK;
    public Button button_scout;
    public Button button_lang;
    public Label label_potenc;
    private System.ComponentModel.Container components = null;
    private void InitializeComponent() {
      this.label_name = new System.Windows.Forms.Label();
      this.label_pos1 = new System.Windows.Forms.Label();
      this.label_pos2 = new System.Windows.Forms.Label();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.label_height = new System.Windows.Forms.Label();
      this.label_weight = new System.Windows.Forms.Label();
      this.label_age = new System.Windows.Forms.Label();
      this.label_nation = new System.Windows.Forms.Label();
      this.label_prognoz = new System.Windows.Forms.Label();
      this.defAw = new System.Windows.Forms.Label();
      this.steal = new System.Windows.Forms.Label();
      this.block = new System.Windows.Forms.Label();
      this.posit = new System.Windows.Forms.Label();
      this.defReb = new System.Windows.Forms.Label();
      this.inside = new System.Windows.Forms.Label();
      this.fg = new System.Windows.Forms.Label();
      this.n3pts = new System.Windows.Forms.Label();
      this.ft = new System.Windows.Forms.Label();
      this.dunk = new System.Windows.Forms.Label();
      this.drib = new System.Windows.Forms.Label();
      this.avoid = new System.Windows.Forms.Label();
      this.pass = new System.Windows.Forms.Label();
      this.passCre = new System.Windows.Forms.Label();
      this.dunkCre = new System.Windows.Forms.Label();
      this.speed = new System.Windows.Forms.Label();
      this.jump = new System.Windows.Forms.Label();
      this.agil = new System.Windows.Forms.Label();
      this.hard = new System.Windows.Forms.Label();
      this.fat = new System.Windows.Forms.Label();
      this.lead = new System.Windows.Forms.Label();
      this.aggr = new System.Windows.Forms.Label();
      this.flair = new System.Windows.Forms.Label();
      this.greed = new System.Windows.Forms.Label();
      this.flove = new System.Windows.Forms.Label();
      this.offReb = new System.Windows.Forms.Label();
      this.button_OK = new System.Windows.Forms.Button();
      this.button_scout = new System.Windows.Forms.Button();
      this.button_lang = new System.Windows.Forms.Button();
      this.label_potenc = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label_name
      // 
      this.label_name.AutoSize = true;
      this.label_name.BackColor = System.Drawing.Color.Transparent;
      this.label_name.Font = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_name.Location = new System.Drawing.Point(12, 9);
      this.label_name.Name = "label_name";
      this.label_name.Size = new System.Drawing.Size(253, 38);
      this.label_name.TabIndex = 0;
      this.label_name.Text = "Damon Stoudamire";
      // 
      // label_pos1
      // 
      this.label_pos1.AutoSize = true;
      this.label_pos1.BackColor = System.Drawing.Color.Transparent;
      this.label_pos1.Font = new System.Drawing.Font("Georgia", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_pos1.Location = new System.Drawing.Point(96, 68);
      this.label_pos1.Name = "label_pos1";
      this.label_pos1.Size = new System.Drawing.Size(23, 16);
      this.label_pos1.TabIndex = 4;
      this.label_pos1.Text = "SF";
      // 
      // label_pos2
      // 
      this.label_pos2.AutoSize = true;
      this.label_pos2.BackColor = System.Drawing.Color.Transparent;
      this.label_pos2.Font = new System.Drawing.Font("Georgia", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_pos2.Location = new System.Drawing.Point(96, 52);
      this.label_pos2.Name = "label_pos2";
      this.label_pos2.Size = new System.Drawing.Size(24, 16);
      this.label_pos2.TabIndex = 5;
      this.label_pos2.Text = "PF";
      // 
      // comboBox1
      // 
      this.comboBox1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(284, 28);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(121, 21);
      this.comboBox1.TabIndex = 10;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      // 
      // label_height
      // 
      this.label_height.AutoSize = true;
      this.label_height.BackColor = System.Drawing.Color.Transparent;
      this.label_height.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_height.Location = new System.Drawing.Point(88, 87);
      this.label_height.Name = "label_height";
      this.label_height.Size = new System.Drawing.Size(39, 13);
      this.label_height.TabIndex = 11;
      this.label_height.Text = "6\'10";
      // 
      // label_weight
      // 
      this.label_weight.AutoSize = true;
      this.label_weight.BackColor = System.Drawing.Color.Transparent;
      this.label_weight.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_weight.Location = new System.Drawing.Point(88, 103);
      this.label_weight.Name = "label_weight";
      this.label_weight.Size = new System.Drawing.Size(31, 13);
      this.label_weight.TabIndex = 12;
      this.label_weight.Text = "250";
      // 
      // label_age
      // 
      this.label_age.AutoSize = true;
      this.label_age.BackColor = System.Drawing.Color.Transparent;
      this.label_age.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_age.Location = new System.Drawing.Point(237, 55);
      this.label_age.Name = "label_age";
      this.label_age.Size = new System.Drawing.Size(23, 13);
      this.label_age.TabIndex = 13;
      this.label_age.Text = "20";
      // 
      // label_nation
      // 
      this.label_nation.AutoSize = true;
      this.label_nation.BackColor = System.Drawing.Color.Transparent;
      this.label_nation.Font = new System.Drawing.Font("Georgia", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_nation.Location = new System.Drawing.Point(237, 68);
      this.label_nation.Name = "label_nation";
      this.label_nation.Size = new System.Drawing.Size(153, 16);
      this.label_nation.TabIndex = 14;
      this.label_nation.Text = "Босния и Герцеговина";
      // 
      // label_prognoz
      // 
      this.label_prognoz.AutoSize = true;
      this.label_prognoz.BackColor = System.Drawing.Color.Transparent;
      this.label_prognoz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_prognoz.Location = new System.Drawing.Point(237, 84);
      this.label_prognoz.Name = "label_prognoz";
      this.label_prognoz.Size = new System.Drawing.Size(85, 16);
      this.label_prognoz.TabIndex = 15;
      this.label_prognoz.Text = "5-ка первых";
      // 
      // defAw
      // 
      this.defAw.AutoSize = true;
      this.defAw.BackColor = System.Drawing.Color.Transparent;
      this.defAw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.defAw.Location = new System.Drawing.Point(147, 319);
      this.defAw.Name = "defAw";
      this.defAw.Size = new System.Drawing.Size(13, 13);
      this.defAw.TabIndex = 34;
      this.defAw.Text = "?";
      // 
      // steal
      // 
      this.steal.AutoSize = true;
      this.steal.BackColor = System.Drawing.Color.Transparent;
      this.steal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.steal.Location = new System.Drawing.Point(147, 305);
      this.steal.Name = "steal";
      this.steal.Size = new System.Drawing.Size(13, 13);
      this.steal.TabIndex = 35;
      this.steal.Text = "?";
      // 
      // block
      // 
      this.block.AutoSize = true;
      this.block.BackColor = System.Drawing.Color.Transparent;
      this.block.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.block.Location = new System.Drawing.Point(147, 291);
      this.block.Name = "block";
      this.block.Size = new System.Drawing.Size(13, 13);
      this.block.TabIndex = 36;
      this.block.Text = "?";
      // 
      // posit
      // 
      this.posit.AutoSize = true;
      this.posit.BackColor = System.Drawing.Color.Transparent;
      this.posit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.posit.Location = new System.Drawing.Point(147, 277);
      this.posit.Name = "posit";
      this.posit.Size = new System.Drawing.Size(13, 13);
      this.posit.TabIndex = 37;
      this.posit.Text = "?";
      // 
      // defReb
      // 
      this.defReb.AutoSize = true;
      this.defReb.BackColor = System.Drawing.Color.Transparent;
      this.defReb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.defReb.Location = new System.Drawing.Point(147, 263);
      this.defReb.Name = "defReb";
      this.defReb.Size = new System.Drawing.Size(13, 13);
      this.defReb.TabIndex = 38;
      this.defReb.Text = "?";
      // 
      // inside
      // 
      this.inside.AutoSize = true;
      this.inside.BackColor = System.Drawing.Color.Transparent;
      this.inside.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.inside.Location = new System.Drawing.Point(147, 147);
      this.inside.Name = "inside";
      this.inside.Size = new System.Drawing.Size(13, 13);
      this.inside.TabIndex = 57;
      this.inside.Text = "?";
      // 
      // fg
      // 
      this.fg.AutoSize = true;
      this.fg.BackColor = System.Drawing.Color.Transparent;
      this.fg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.fg.Location = new System.Drawing.Point(147, 161);
      this.fg.Name = "fg";
      this.fg.Size = new System.Drawing.Size(13, 13);
      this.fg.TabIndex = 56;
      this.fg.Text = "?";
      // 
      // n3pts
      // 
      this.n3pts.AutoSize = true;
      this.n3pts.BackColor = System.Drawing.Color.Transparent;
      this.n3pts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.n3pts.Location = new System.Drawing.Point(147, 175);
      this.n3pts.Name = "n3pts";
      this.n3pts.Size = new System.Drawing.Size(13, 13);
      this.n3pts.TabIndex = 55;
      this.n3pts.Text = "?";
      // 
      // ft
      // 
      this.ft.AutoSize = true;
      this.ft.BackColor = System.Drawing.Color.Transparent;
      this.ft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ft.Location = new System.Drawing.Point(147, 189);
      this.ft.Name = "ft";
      this.ft.Size = new System.Drawing.Size(13, 13);
      this.ft.TabIndex = 54;
      this.ft.Text = "?";
      // 
      // dunk
      // 
      this.dunk.AutoSize = true;
      this.dunk.BackColor = System.Drawing.Color.Transparent;
      this.dunk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.dunk.Location = new System.Drawing.Point(147, 203);
      this.dunk.Name = "dunk";
      this.dunk.Size = new System.Drawing.Size(13, 13);
      this.dunk.TabIndex = 53;
      this.dunk.Text = "?";
      // 
      // drib
      // 
      this.drib.AutoSize = true;
      this.drib.BackColor = System.Drawing.Color.Transparent;
      this.drib.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.drib.Location = new System.Drawing.Point(292, 263);
      this.drib.Name = "drib";
      this.drib.Size = new System.Drawing.Size(13, 13);
      this.drib.TabIndex = 62;
      this.drib.Text = "?";
      // 
      // avoid
      // 
      this.avoid.AutoSize = true;
      this.avoid.BackColor = System.Drawing.Color.Transparent;
      this.avoid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.avoid.Location = new System.Drawing.Point(292, 277);
      this.avoid.Name = "avoid";
      this.avoid.Size = new System.Drawing.Size(13, 13);
      this.avoid.TabIndex = 61;
      this.avoid.Text = "?";
      // 
      // pass
      // 
      this.pass.AutoSize = true;
      this.pass.BackColor = System.Drawing.Color.Transparent;
      this.pass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.pass.Location = new System.Drawing.Point(292, 291);
      this.pass.Name = "pass";
      this.pass.Size = new System.Drawing.Size(13, 13);
      this.pass.TabIndex = 60;
      this.pass.Text = "?";
      // 
      // passCre
      // 
      this.passCre.AutoSize = true;
      this.passCre.BackColor = System.Drawing.Color.Transparent;
      this.passCre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.passCre.Location = new System.Drawing.Point(292, 305);
      this.passCre.Name = "passCre";
      this.passCre.Size = new System.Drawing.Size(13, 13);
      this.passCre.TabIndex = 59;
      this.passCre.Text = "?";
      // 
      // dunkCre
      // 
      this.dunkCre.AutoSize = true;
      this.dunkCre.BackColor = System.Drawing.Color.Transparent;
      this.dunkCre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.dunkCre.Location = new System.Drawing.Point(292, 320);
      this.dunkCre.Name = "dunkCre";
      this.dunkCre.Size = new System.Drawing.Size(13, 13);
      this.dunkCre.TabIndex = 58;
      this.dunkCre.Text = "?";
      // 
      // speed
      // 
      this.speed.AutoSize = true;
      this.speed.BackColor = System.Drawing.Color.Transparent;
      this.speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.speed.Location = new System.Drawing.Point(246, 147);
      this.speed.Name = "speed";
      this.speed.Size = new System.Drawing.Size(13, 13);
      this.speed.TabIndex = 67;
      this.speed.Text = "?";
      // 
      // jump
      // 
      this.jump.AutoSize = true;
      this.jump.BackColor = System.Drawing.Color.Transparent;
      this.jump.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.jump.Location = new System.Drawing.Point(246, 161);
      this.jump.Name = "jump";
      this.jump.Size = new System.Drawing.Size(13, 13);
      this.jump.TabIndex = 66;
      this.jump.Text = "?";
      // 
      // agil
      // 
      this.agil.AutoSize = true;
      this.agil.BackColor = System.Drawing.Color.Transparent;
      this.agil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.agil.Location = new System.Drawing.Point(246, 175);
      this.agil.Name = "agil";
      this.agil.Size = new System.Drawing.Size(13, 13);
      this.agil.TabIndex = 65;
      this.agil.Text = "?";
      // 
      // hard
      // 
      this.hard.AutoSize = true;
      this.hard.BackColor = System.Drawing.Color.Transparent;
      this.hard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.hard.Location = new System.Drawing.Point(246, 189);
      this.hard.Name = "hard";
      this.hard.Size = new System.Drawing.Size(13, 13);
      this.hard.TabIndex = 64;
      this.hard.Text = "?";
      // 
      // fat
      // 
      this.fat.AutoSize = true;
      this.fat.BackColor = System.Drawing.Color.Transparent;
      this.fat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.fat.Location = new System.Drawing.Point(246, 203);
      this.fat.Name = "fat";
      this.fat.Size = new System.Drawing.Size(13, 13);
      this.fat.TabIndex = 63;
      this.fat.Text = "?";
      // 
      // lead
      // 
      this.lead.AutoSize = true;
      this.lead.BackColor = System.Drawing.Color.Transparent;
      this.lead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lead.Location = new System.Drawing.Point(367, 147);
      this.lead.Name = "lead";
      this.lead.Size = new System.Drawing.Size(13, 13);
      this.lead.TabIndex = 72;
      this.lead.Text = "?";
      // 
      // aggr
      // 
      this.aggr.AutoSize = true;
      this.aggr.BackColor = System.Drawing.Color.Transparent;
      this.aggr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.aggr.Location = new System.Drawing.Point(367, 161);
      this.aggr.Name = "aggr";
      this.aggr.Size = new System.Drawing.Size(13, 13);
      this.aggr.TabIndex = 71;
      this.aggr.Text = "?";
      // 
      // flair
      // 
      this.flair.AutoSize = true;
      this.flair.BackColor = System.Drawing.Color.Transparent;
      this.flair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.flair.Location = new System.Drawing.Point(367, 175);
      this.flair.Name = "flair";
      this.flair.Size = new System.Drawing.Size(13, 13);
      this.flair.TabIndex = 70;
      this.flair.Text = "?";
      // 
      // greed
      // 
      this.greed.AutoSize = true;
      this.greed.BackColor = System.Drawing.Color.Transparent;
      this.greed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.greed.Location = new System.Drawing.Point(367, 189);
      this.greed.Name = "greed";
      this.greed.Size = new System.Drawing.Size(13, 13);
      this.greed.TabIndex = 69;
      this.greed.Text = "?";
      // 
      // flove
      // 
      this.flove.AutoSize = true;
      this.flove.BackColor = System.Drawing.Color.Transparent;
      this.flove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.flove.Location = new System.Drawing.Point(367, 203);
      this.flove.Name = "flove";
      this.flove.Size = new System.Drawing.Size(13, 13);
      this.flove.TabIndex = 68;
      this.flove.Text = "?";
      // 
      // offReb
      // 
      this.offReb.AutoSize = true;
      this.offReb.BackColor = System.Drawing.Color.Transparent;
      this.offReb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.offReb.Location = new System.Drawing.Point(147, 217);
      this.offReb.Name = "offReb";
      this.offReb.Size = new System.Drawing.Size(13, 13);
      this.offReb.TabIndex = 73;
      this.offReb.Text = "?";
      // 
      // button_OK
      // 
      this.button_OK.Location = new System.Drawing.Point(330, 310);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(75, 23);
      this.button_OK.TabIndex = 74;
      this.button_OK.Text = ((!eng) ? "Выход" : "Close");
      this.button_OK.UseVisualStyleBackColor = true;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // button_scout
      // 
      this.button_scout.Location = new System.Drawing.Point(330, 281);
      this.button_scout.Name = "button_scout";
      this.button_scout.Size = new System.Drawing.Size(75, 23);
      this.button_scout.TabIndex = 75;
      this.button_scout.Text = ((!eng) ? "Скаут" : "Scout");
      this.button_scout.UseVisualStyleBackColor = true;
      this.button_scout.Click += new System.EventHandler(this.button_scout_Click);
      // 
      // button_lang
      // 
      this.button_lang.Location = new System.Drawing.Point(330, 252);
      this.button_lang.Name = "button_lang";
      this.button_lang.Size = new System.Drawing.Size(75, 23);
      this.button_lang.TabIndex = 76;
      this.button_lang.Text = "Язык";
      this.button_lang.UseVisualStyleBackColor = true;
      this.button_lang.Visible = false;
      // 
      // label_potenc
      // 
      this.label_potenc.AutoSize = true;
      this.label_potenc.BackColor = System.Drawing.Color.Transparent;
      this.label_potenc.Font = new System.Drawing.Font("Georgia", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.label_potenc.Location = new System.Drawing.Point(237, 100);
      this.label_potenc.Name = "label_potenc";
      this.label_potenc.Size = new System.Drawing.Size(14, 16);
      this.label_potenc.TabIndex = 78;
      this.label_potenc.Text = "?";
      // 
      // FormRookieScout
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(417, 351);
      this.ControlBox = false;
      this.Controls.Add(this.label_potenc);
      this.Controls.Add(this.button_lang);
      this.Controls.Add(this.button_scout);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.offReb);
      this.Controls.Add(this.lead);
      this.Controls.Add(this.aggr);
      this.Controls.Add(this.flair);
      this.Controls.Add(this.greed);
      this.Controls.Add(this.flove);
      this.Controls.Add(this.speed);
      this.Controls.Add(this.jump);
      this.Controls.Add(this.agil);
      this.Controls.Add(this.hard);
      this.Controls.Add(this.fat);
      this.Controls.Add(this.drib);
      this.Controls.Add(this.avoid);
      this.Controls.Add(this.pass);
      this.Controls.Add(this.passCre);
      this.Controls.Add(this.dunkCre);
      this.Controls.Add(this.inside);
      this.Controls.Add(this.fg);
      this.Controls.Add(this.n3pts);
      this.Controls.Add(this.ft);
      this.Controls.Add(this.dunk);
      this.Controls.Add(this.defReb);
      this.Controls.Add(this.posit);
      this.Controls.Add(this.block);
      this.Controls.Add(this.steal);
      this.Controls.Add(this.defAw);
      this.Controls.Add(this.label_prognoz);
      this.Controls.Add(this.label_nation);
      this.Controls.Add(this.label_age);
      this.Controls.Add(this.label_weight);
      this.Controls.Add(this.label_height);
      this.Controls.Add(this.comboBox1);
      this.Controls.Add(this.label_pos2);
      this.Controls.Add(this.label_pos1);
      this.Controls.Add(this.label_name);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "FormRookieScout";
      this.Text = ((!eng) ? "Отчёт скаута" : "Scouting report");
      this.Load += new System.EventHandler(this.FormRookieScout_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Edit mode reuses the hidden language button: it is wired to editing when editDraft is set
    /// before the form loads, and to the language switch otherwise.
    /// </summary>
    private void FormRookieScout_Load(object sender, EventArgs e) {            
      // MyGame must already be assigned when the form loads, or this line throws.
      this.Icon = MyGame.icon;
      if (editDraft) {
        button_lang.Text = "Edit";
        button_lang.Click += new System.EventHandler(button_Edit_Click);
        button_lang.Visible = true;
      } else button_lang.Click += new System.EventHandler(button_lang_Click);
    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
      // Stored in the field so the Edit, language and scout handlers act on the same rookie.
      index = comboBox1.SelectedIndex;
      Zapolnitel(index);
    }

    private void button_Edit_Click(object sender, EventArgs e) {
      // The chosen rookie is handed to the editor; if the dialog does not report created as true,
      // the list is left unchanged.
      using (FormRedactorPlayer dialog = new FormRedactorPlayer(eng)) {                                        
        dialog.rookie = MyGame.rookies[index];
        dialog.ShowDialog();
        if (dialog.created!=true)return;

        // After MyGame.Prognoz(false) the list is rebuilt and the edited rookie is found again by
        // the first and last names from the dialog. If nothing matches, the old selection i is
        // kept; if several match, the last one wins.
        int i = comboBox1.SelectedIndex;
        string f = dialog.textBox_name.Text;
        string l = dialog.textBox_last_name.Text;
        MyGame.Prognoz(false);
        comboBox1.Items.Clear();
        for (int j = 0; j < MyGame.rookies.Length; j++) {
          comboBox1.Items.Add(MyGame.rookies[j].position() + " " + MyGame.rookies[j].shortName());
          if (MyGame.rookies[j].surname == l && MyGame.rookies[j].name == f) { i = j; }

        }
        // Items.Clear reset the selection to -1, so this assignment raises SelectedIndexChanged,
        // which updates index and repaints through Zapolnitel.
        comboBox1.SelectedIndex = i;
      }
    }

    private void button_OK_Click(object sender, EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// The translation step runs first and reads MyGame.rookies[index], so rookies must not be
    /// empty. Nothing is selected in the combo here, so the other labels keep their designer text
    /// until the user picks a rookie.
    /// </summary>
    public void Load2() {
      if (rus == true) {
        this.Perevod_rus(); 
      } else {
        this.perevod_eng();
      }      

      comboBox1.Items.Clear();
      for (int x = 0; x < MyGame.rookies.Length; x++) {
        comboBox1.Items.Add(MyGame.rookies[x].position() + " " + MyGame.rookies[x].shortName());
      }

      CTeam t = MyGame.NBATeams[MyGame.MyTeam];
      int y = 0;
      // Two passes over the ten staff slots, the first to count and the second to fill, give an
      // array of exact size. For example, free scouts in slots 2 and 7 give MyScouts = [slot 2,
      // slot 7].
      for (int k = 0; k < 10; k++) {
        if (t.personal[k] != null && t.personal[k].scout == true && t.personal[k].tr_avaliable == true) y++;
      }
      MyScouts = new CPersonal[y];
      y = 0;
      for (int k = 0; k < 10; k++) {
        if (t.personal[k] != null && t.personal[k].scout == true && t.personal[k].tr_avaliable == true) { MyScouts[y] = t.personal[k]; y++; }
      }

      cms = new ContextMenuStrip();
      ToolStripMenuItem[] subMenu = new ToolStripMenuItem[MyScouts.Length];
      for (int i = 0; i < MyScouts.Length; i++) {
        // The loop index is copied and stored as the item Name; scout_selected parses it back to
        // find the scout.
        int k = i;
        subMenu[i] = new ToolStripMenuItem(MyScouts[i].shortName() + " (" + MyScouts[i].Overall().ToString() + ")", null, null, k.ToString());
        int r=MyScouts[i].ratings;
        // Each scout gets two entries, ratings first and potential second; scout_selected tells
        // them apart by the "pot" text.
        subMenu[i].DropDownItems.Add((!eng) ? "исследовать рейтинги   (" + r.ToString() + ")" : "scout skills (" + r.ToString() + ")");
        int d = MyScouts[i].potenc;
        subMenu[i].DropDownItems.Add((!eng) ? "исследовать потенциал (" + d.ToString() + ")" : "scout potential (" + d.ToString() + ")");
        subMenu[i].DropDownItemClicked += new ToolStripItemClickedEventHandler(scout_selected);
      }
      cms.Items.AddRange(subMenu);
    }

    /// <summary>
    /// Sets the height and weight labels through rost() and ves(); perevod_eng below uses height()
    /// and weight instead.
    /// </summary>
    public void Perevod_rus() {      
      this.BackgroundImage = fon_rus;
      this.rus = true;
      label_height.Text = MyGame.rookies[index].rost();
      label_weight.Text = MyGame.rookies[index].ves();
    }

    public void perevod_eng() {      
      this.BackgroundImage = fon_eng;
      this.rus = false;
      label_height.Text = MyGame.rookies[index].height();
      label_weight.Text = MyGame.rookies[index].weight.ToString();

    }

    private void button_lang_Click(object sender, EventArgs e) {
      if (rus == false) {
        this.Perevod_rus();
      } else {
        this.perevod_eng();
      }
    }

    private void button_scout_Click(object sender, EventArgs e) {
      // Without any free scout the menu would be empty, so the user gets a message instead.
      if (MyScouts.Length <= 0) {
        System.Windows.Forms.MessageBox.Show((!this.eng) ? "У Вас нет ни одного свободного скаута" : "You don't have any free scout");
        return;
      }

      CTeam t = MyGame.NBATeams[MyGame.MyTeam];
      // Refuses if any staff member flagged as scout is already this rookie's scoutTarget.
      for (int k = 0; k < 10; k++) {
        if (t.personal[k] != null && t.personal[k].scout == true && t.personal[k] == MyGame.rookies[index].scoutTarget) {
          System.Windows.Forms.MessageBox.Show((!eng) ? "За данным игроком уже наблюдает скаут" : "One of your boy scouts already watches this player");
          return;
        }
      }

      // The point is relative to the button, so the menu opens at its bottom-right corner.
      Point pos = new Point(button_scout.Width, button_scout.Height);
      cms.Show(button_scout, pos);
    }

    /// <summary>
    /// The parameter hides the index field; comboBox1 passes the same value it has just stored
    /// there.
    /// </summary>
    public void Zapolnitel(int index) {
      bool en = true;
      this.label_name.Text = MyGame.rookies[index].fullName();
      this.label_pos1.Text = this.MyGame.rookies[index].pos2;
      this.label_pos2.Text = this.MyGame.rookies[index].pos1;
      this.label_weight.Text = MyGame.rookies[index].weight.ToString();
      this.label_height.Text = MyGame.rookies[index].height();
      this.label_age.Text = MyGame.rookies[index].age.ToString();      
      this.label_nation.Text = this.MyGame.rookies[index].nation;
      this.label_prognoz.Text = MyGame.rookies[index].prognoz;      
      this.label_potenc.Text = MyGame.rookies[index].sc_potenc;
      // Skill values appear only when ScoutOverall() exceeds 3; at exactly 3, every skill label
      // shows "?".
      if (MyGame.rookies[index].ScoutOverall() > 3) {
        this.fg.Text = MyGame.rookies[index].sc_fg.ToString();
        this.inside.Text = MyGame.rookies[index].sc_inside.ToString();
        this.n3pts.Text = MyGame.rookies[index].sc_n3pts.ToString();
        this.ft.Text = MyGame.rookies[index].sc_ft.ToString();
        this.dunk.Text = MyGame.rookies[index].sc_dunk.ToString();
        this.offReb.Text = MyGame.rookies[index].sc_offReb.ToString();
        this.defReb.Text = MyGame.rookies[index].sc_defReb.ToString();
        this.posit.Text = MyGame.rookies[index].sc_posit.ToString();
        this.block.Text = MyGame.rookies[index].sc_block.ToString();
        this.steal.Text = MyGame.rookies[index].sc_steal.ToString();
        this.defAw.Text = MyGame.rookies[index].sc_defAw.ToString();
        this.drib.Text = MyGame.rookies[index].sc_drib.ToString();
        this.pass.Text = MyGame.rookies[index].sc_pass.ToString();
        this.passCre.Text = MyGame.rookies[index].sc_passCre.ToString();
        this.dunkCre.Text = MyGame.rookies[index].sc_dunkCre.ToString();
        this.avoid.Text = MyGame.rookies[index].sc_avoid.ToString();
        this.speed.Text = MyGame.rookies[index].sc_speed.ToString();
        this.agil.Text = MyGame.rookies[index].sc_agil.ToString();
        this.jump.Text = MyGame.rookies[index].sc_jump.ToString();
        this.fat.Text = MyGame.rookies[index].sc_fat.ToString();
        this.hard.Text = MyGame.rookies[index].sc_hard.ToString();
        this.lead.Text = MyGame.rookies[index].sc_lead.ToString();
        this.aggr.Text = MyGame.rookies[index].sc_aggr.ToString();
        this.greed.Text = MyGame.rookies[index].sc_greed.ToString();
        this.flove.Text = MyGame.rookies[index].sc_flove.ToString();
        this.flair.Text = MyGame.rookies[index].sc_flair.ToString();
      } else {
        this.fg.Text = "?";
        this.inside.Text = "?";
        this.n3pts.Text = "?";
        this.ft.Text = "?";
        this.dunk.Text = "?";
        this.offReb.Text = "?";
        this.defReb.Text = "?";
        this.posit.Text = "?";
        this.block.Text = "?";
        this.steal.Text = "?";
        this.defAw.Text = "?";
        this.drib.Text = "?";
        this.pass.Text = "?";
        this.passCre.Text = "?";
        this.dunkCre.Text = "?";
        this.avoid.Text = "?";
        this.speed.Text = "?";
        this.agil.Text = "?";
        this.jump.Text = "?";
        this.fat.Text = "?";
        this.hard.Text = "?";
        this.lead.Text = "?";
        this.aggr.Text = "?";
        this.greed.Text = "?";
        this.flove.Text = "?";
        this.flair.Text = "?";
      }
      // en is always true, so this means rus is set. This block overwrites the height and weight
      // written above, so the label format follows rus.
      if (rus == en) {
        label_height.Text = MyGame.rookies[index].rost();
        label_weight.Text = MyGame.rookies[index].ves();
      } else {
        label_height.Text = MyGame.rookies[index].height();
        label_weight.Text = MyGame.rookies[index].weight.ToString();
      }
    }

    private void scout_selected(object sender, ToolStripItemClickedEventArgs e) {
      // Sender is the scout's submenu, not the clicked entry, so its Name holds the MyScouts
      // index.
      ToolStripMenuItem selectedMenu = (ToolStripMenuItem)sender;
      CPersonal sel = MyScouts[int.Parse(selectedMenu.Name)];
      int time;
      bool skills;
      // Potential costs 10 days for a USA rookie and 14 otherwise; ratings cost 7 and 12. The
      // nation text is compared in the language given by eng.
      if (e.ClickedItem.Text.Contains((!eng) ? "пот" : "pot")) {
        if (MyGame.rookies[index].nation == ((!eng) ? "США" : "USA")) { time = 10; } else { time = 14; }
        skills = true;
      } else {
        if (MyGame.rookies[index].nation == ((!eng) ? "США" : "USA")) { time = 7; } else { time = 12; }
        skills = false;
      }
      cms.Close();

      CTeam t = MyGame.NBATeams[MyGame.MyTeam];
      // Cost is 1000 per day. For example, potential on a non-USA rookie takes 14 days and 14000;
      // a budget of 13999 is refused.
      if (t.budget < time * 1000) {
        System.Windows.Forms.MessageBox.Show((!eng) ?
          "К сожалению, Ваш клуб сейчас не может оплатить командировочные скаута." :
"Unfortunately, your club cannot pay travelling and living expense of the scout"
          , (!eng) ? "Нет денег..." : "No money...");
      } else {
        DialogResult result = System.Windows.Forms.MessageBox.Show(
          (!eng) ?
          "Чтобы составить отчёт, скауту потребуется\r\nоколо " + time + " дней и " + (time * 1000) + " $ командировочных.\r\n\t          Продолжить ?" :
          "Business trip of the scout will\r\nrequire about " + time + " days and " + (time * 1000) + " $\r\n\t   Confirm ?"
          , (!eng) ? "Подтверждение" : "", MessageBoxButtons.YesNo);
        if (result == DialogResult.No) { return; }

        // The budget is charged only after the user confirms, and before the rookie records the
        // scout, the skills flag and the time.
        t.budget = t.budget - time * 1000;
        MyGame.rookies[index].SetScoutTarget(sel, skills, time);
        int nr = 0;
        // After the assignment, the free scouts are counted again from the team's current flags,
        // so the rebuilt list is fresh.
        for (int k = 0; k < 10; k++) {
          if (t.personal[k] != null && t.personal[k].scout == true && t.personal[k].tr_avaliable == true) nr++;
        }

        // The old array is cleared, resized to the new count and refilled in slot order, as in
        // Load2.
        Array.Clear(MyScouts, 0, MyScouts.Length);
        Array.Resize(ref MyScouts, nr);
        nr = 0;
        for (int k = 0; k < 10; k++) {
          if (t.personal[k] != null && t.personal[k].scout == true && t.personal[k].tr_avaliable == true) { MyScouts[nr] = t.personal[k]; nr++; }
        }
        // Repeats the menu build from Load2; both copies must stay alike, since scout_selected
        // relies on the Name index and the "pot" text.
        cms.Items.Clear();
        ToolStripMenuItem[] subMenu = new ToolStripMenuItem[MyScouts.Length];
        for (int i = 0; i < MyScouts.Length; i++) {
          int k = i;
          subMenu[i] = new ToolStripMenuItem(MyScouts[i].shortName() + " (" + MyScouts[i].Overall().ToString() + ")", null, null, k.ToString());
          int r = MyScouts[i].ratings;
          subMenu[i].DropDownItems.Add((!eng) ? "исследовать рейтинги   (" + r.ToString() + ")" : "scout skills (" + r.ToString() + ")");
          int d = MyScouts[i].potenc;
          subMenu[i].DropDownItems.Add((!eng) ? "исследовать потенциал (" + d.ToString() + ")" : "scout potential (" + d.ToString() + ")");
          subMenu[i].DropDownItemClicked += new ToolStripItemClickedEventHandler(scout_selected);
        }
        cms.Items.AddRange(subMenu);
      }
    }
  }
}
