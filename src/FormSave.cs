/*
 * A dialog that saves, loads and deletes games kept under a "saves" folder beside the executable.
 * Each saved game is a subfolder holding either a Deflate-compressed game.tbm or an uncompressed
 * game.tmp, plus an images subfolder with portrait.bmp and teamNN.bmp logos. The caller constructs
 * the form with the language flag, sets f1, and calls FormSave_Load with the mode and the current
 * game. FormSave_Load builds saveDir and then runs InitSave or InitLoad, which call SeachAll to
 * fill the parallel arrays files (full paths) and view (folder names shown in the combo box). The
 * outcome reaches the caller through ok, dr and MyGame, which a load replaces with the
 * deserialized game or sets to null on failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.IO.Compression;

namespace TBM2010
{
    public class FormSave : Form
    {
        /// <summary>
        /// Holds the index of the last directory separator in the executable path while saveDir is
        /// built; SeachAll then reuses it as the start of the folder name inside each full path.
        /// </summary>
        public int lastInd;
        /// <summary>
        /// The game passed to FormSave_Load; a successful load replaces it with the deserialized
        /// game, and a failed load leaves it null.
        /// </summary>
        public CMyDoc MyGame;//Игра
        /// <summary>
        /// True selects save mode (InitSave, "Save" button), false selects load mode (InitLoad).
        /// </summary>
        public bool save;//Сохранять или загружать
        /// <summary>
        /// Executable folder plus "\saves"; each direct subfolder that holds a game file is one
        /// saved game.
        /// </summary>
        public string saveDir;//Директория игр
        /// <summary>
        /// Cleared when there is no saves folder, when no games are found in load mode, or when a
        /// save or load fails; FormSave_Load stops filling the combo box when it is false.
        /// </summary>
        public bool ok;        //Всё нормально
        public bool eng;
        /// <summary>
        /// Full paths of the save folders that hold game.tbm or game.tmp, in the order SeachAll
        /// sorts them; view uses the same indexes.
        /// </summary>
        public String[] files;
        /// <summary>
        /// Set to Cancel only by the Cancel button.
        /// </summary>
        public DialogResult dr;
        /// <summary>
        /// Must be set before a load, because the load path calls its methods and writes its _val1
        /// field.
        /// </summary>
        public Form1 f1;

        Button button2;

        /// <summary>
        /// Folder names cut from files at the same index; these are the combo box items and the
        /// names the load path matches against.
        /// </summary>
        public string[] view;

        private ComboBox comboBox1;
        private Button button_act;
        public Button button1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// eng is stored before InitializeComponent because that method picks the Russian or
        /// English button captions from it.
        /// </summary>
        public FormSave(bool engl)
        {
            eng = engl;
            InitializeComponent();
            this.ShowInTaskbar = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the list-style combo box and the Delete, action and Cancel buttons; the action
        /// button starts as "Load" and InitSave relabels it for save mode.
        /// </summary>
        void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button_act = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBox1.ForeColor = System.Drawing.Color.Black;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(237, 88);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.TextUpdate += new System.EventHandler(this.comboBox1_TextUpdate);
            // 
            // button_act
            // 
            this.button_act.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button_act.Location = new System.Drawing.Point(93, 95);
            this.button_act.Name = "button_act";
            this.button_act.Size = new System.Drawing.Size(75, 23);
            this.button_act.TabIndex = 1;
            if(!this.eng)
                this.button_act.Text = "Загрузить";
            else
                this.button_act.Text = "Load";
            this.button_act.UseVisualStyleBackColor = true;
            this.button_act.Click += new System.EventHandler(this.button_act_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(174, 95);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            if(!this.eng)
                this.button1.Text = "Отмена";
            else
                this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button2.Location = new System.Drawing.Point(12, 95);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            if(!this.eng)
                this.button2.Text = "Удалить";
            else
                this.button2.Text = "Delete";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // FormSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(262, 128);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button_act);
            this.Controls.Add(this.comboBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormSave";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSave";
            this.Load += new System.EventHandler(this.FormFA_Load);
            this.ResumeLayout(false);

        }

        private void FormFA_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Save mode: relabels the button and title, then lists existing saves; with no saves
        /// folder yet it clears ok, so FormSave_Load leaves the combo box empty.
        /// </summary>
        void InitSave()
        {
            if(!this.eng)
                this.button_act.Text = "Сохранить";
            else
                this.button_act.Text = "Save";
            if (!eng)
                this.Text = "Сохранение";
            else
                this.Text = "Save";

            if (Directory.Exists(this.saveDir))
                this.SeachAll();
            else
                this.ok = false;
        }
        /// <summary>
        /// Load mode: when there is no saves folder, or SeachAll finds no game folders, it shows a
        /// message and clears ok.
        /// </summary>
        void InitLoad()
        {
            if(!this.eng)
                this.Text = "Загрузка";
            else
                this.Text = "Load";
            if (!Directory.Exists(saveDir))
            {
                string text;
                if (!this.eng)
                {
                  text = "Нет сохранённых игр !";
                }
                else
                {
                  text = "There are no saved games !";
                }
                MessageBox.Show(text);
                this.ok = false;
                return;
            }
           
            // SeachAll always leaves files non-null; it is empty when saveDir has no matching
            // subfolders.
            this.SeachAll();
            if (this.files.Length == 0)
            {
                string text;
                if (!this.eng)
                {
                  text = "Нет сохранённых игр !";
                }
                else
                {
                  text = "There are no saved games !";
                }
                MessageBox.Show(text);
                this.ok = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.dr = DialogResult.Cancel;
            this.Close();
        }

        #region
        /// <summary>
        /// Save mode writes the game into saveDir\name; load mode reads the chosen folder into a
        /// new MyGame. Both close the form on success and clear ok on failure.
        /// </summary>
        private void button_act_Click(object sender, EventArgs e)
        {
            // Repaints the dialog before the blocking disk work below.
            Refresh();
            
            if (save)
            {
                if (!Directory.Exists(saveDir))//Создадим директорию для игр
                    Directory.CreateDirectory(saveDir);
                {//Создадим директорию для конкретной игры
                    string folder;
                    int i;

                    // The name typed or chosen in the combo box becomes the folder name;
                    // comboBox1_TextUpdate strips characters that are invalid in paths.
                    folder = comboBox1.Text;
                    if (folder.Length == 0)
                    {
                        string text;
                        if (!this.eng)
                        {
                          text = "Введите имя сохраняемой игры !";
                        }
                        else
                        {
                          text = "Enter a name of saving game";
                        }
                        MessageBox.Show(text);
                        return;
                    }
                    // "temp" is refused because the load path deletes and recreates saveDir\temp
                    // as its scratch folder for images.
                    if (folder.ToLower() == "temp")
                    {
                        string text;
                        if (!this.eng)
                        {
                          text = "Слово зарезервировано программой !";
                        }
                        else
                        {
                          text = "This name is reserved by program";
                        }
                        MessageBox.Show(text);
                        return;
                    }

                    folder = saveDir + "\\" + folder;
                    // An existing game file in the target folder means an overwrite, which needs a
                    // Yes from the user.
                    if (File.Exists(folder + "\\game.tbm") || File.Exists(folder + "\\game.tmp"))
                    {
                        DialogResult dr;
                        string text;

                        if (!this.eng)
                        {
                          text = "Вы хотите перезаписать игру ''";
                        }
                        else
                        {
                          text = "Do you want to rewrite game ''";
                        }
                        dr = MessageBox.Show(text + comboBox1.Text + "'' ?", "", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.No)
                            return;
                        Refresh();
                        // Repaints the dialog and its owner after the message box closes, before
                        // the long write begins.
                        Owner.Refresh();
                    }

                    MySerialiazer mys = new MySerialiazer();
                    try
                    {
                        //стираем всё
                        if (Directory.Exists(folder + "\\images"))
                            Directory.Delete(folder + "\\images", true);

                        // Only game.tbm is deleted here; a game.tmp in the folder is left in
                        // place.
                        if (File.Exists(folder + "\\game.tbm"))
                            File.Delete(folder + "\\game.tbm");
                        if (!Directory.Exists(folder))
                            Directory.CreateDirectory(folder);
                        //директории создаём
                        Directory.CreateDirectory(folder + "\\images");
                        //сохраняем логотипы и портрет
                        mys.Serialiaze(this.MyGame, folder);
                        this.MyGame.MyFace.Save((folder + "\\images\\portrait.bmp").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Bmp);
                        // Logos of teams 0 to 29 become team01 to team30; for example i = 8 gives
                        // num "0" and team09.bmp, while i = 9 gives team10.bmp. Teams without a
                        // logo are skipped.
                        for (i = 0; i < 30; i++)
                        {
                            if (this.MyGame.NBATeams[i].logo != null)
                            {
                                string num = null;
                                if (i < 9)//1-9
                                    num = "0";
                                this.MyGame.NBATeams[i].logo.Save((folder + "\\images\\team" + num + (i + 1) + ".bmp").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Bmp);
                            }
                        }
                        // Slot 30 is the user-created team and is written as team31.bmp only when
                        // created_team is set.
                        if (this.MyGame.created_team && this.MyGame.NBATeams[30].logo != null)
                            this.MyGame.NBATeams[30].logo.Save((folder + "\\images\\team31.bmp").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Bmp);
                        // Records where and under what name the game now lives, so a later save
                        // dialog can put this folder first.
                        this.MyGame.loaded_game = folder;
                        this.MyGame.gameName = comboBox1.Text;
                        this.ok = true;
                        this.Close();
                    }
                    catch (Exception exc)
                    {//Трабл
                        // When serialization runs out of memory but game.tmp exists in the folder,
                        // only the image writes are retried and the game is treated as saved; this
                        // branch closes the form without setting ok.
                        if (exc.GetType() == typeof(OutOfMemoryException) && File.Exists(folder + "\\game.tmp"))
                        {
                            try
                            {
                                this.MyGame.MyFace.Save((folder + "\\images\\portrait.bmp").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Bmp);
                                for (i = 0; i < 30; i++)
                                {
                                    if (this.MyGame.NBATeams[i].logo != null)
                                    {
                                        string num = null;
                                        if (i < 9)//1-9
                                            num = "0";
                                        this.MyGame.NBATeams[i].logo.Save((folder + "\\images\\team" + num + (i + 1) + ".bmp").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Bmp);
                                    }
                                }
                                if (this.MyGame.created_team && this.MyGame.NBATeams[30].logo != null)
                                    this.MyGame.NBATeams[30].logo.Save((folder + "\\images\\team31.bmp").Replace('\\', Path.DirectorySeparatorChar), ImageFormat.Bmp);
                                this.MyGame.loaded_game = folder;
                                this.MyGame.gameName = comboBox1.Text;
                                this.Close();
                                return;
                            }
                            catch (Exception exc1)
                            {
                                // A failed retry replaces the original exception, so the message
                                // box reports the second error.
                                exc = exc1;
                            }
                        };
                        string text;
                        if (!this.eng)
                        {
                          text = "Файлы не могут быть записаны !";
                        }
                        else
                        {
                          text = "Files cannot be written !";
                        }
                        MessageBox.Show(exc.Message, text);
                        ok = false; 
                        return;
                    }
                }
            }
            else
            {//Загружка игры
                int h;
                MySerialiazer a;
                bool allgood;

                // h is the index in view (and files) of the name that exactly matches the combo
                // box text, or -1 when nothing matches or the text is empty.
                h = -1;
                if (comboBox1.Text.Length > 0)
                {
                    for (int i = 0; i < view.Length; i++)
                        if (view[i] == comboBox1.Text)
                        {
                            h = i;
                            break;
                        }
                }
                
                // Loading needs a match whose folder still holds game.tbm or game.tmp.
                if (h < 0 || (!File.Exists(files[h] + "\\game.tbm") && !File.Exists(files[h] + "\\game.tmp")))
                {
                    string text;
                    if (!this.eng)
                    {
                      text = "Файлы не найдены !";
                    }
                    else
                    {
                      text = "Files are not found !";
                    }
                    MessageBox.Show(text);
                    return;
                }
                // A game is already open, so the user must confirm that its unsaved state may be
                // discarded.
                if (this.MyGame != null)
                {
                    DialogResult dr;
                    string text;
                    if (!this.eng)
                      text = "Все несохранённые данные текущей игры будут утеряны.\r\n\t\t     Продолжить ?";
                    else
                      text = "All not saved data of current game will be lost.\r\n\t            Continue ?";
                    dr = MessageBox.Show(text, "", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.No)
                        return;
                    Refresh();
                    Owner.Refresh();
                }

                a = new MySerialiazer();
                allgood = true;

                try
                {
                    byte[] bytes;
                    //Освобождаем память
                    if (this.MyGame != null)
                    {
                        if (this.MyGame.MyFace != null)
                            this.MyGame.MyFace.Dispose();

                        for (int i = 0; i < 30; i++)
                        {
                            if (this.MyGame.NBATeams[i].logo != null)
                                this.MyGame.NBATeams[i].logo.Dispose();
                        }
                        // Slot 30 exists only for a created team, hence the extra null check on
                        // the team itself.
                        if (this.MyGame.NBATeams[30] != null && this.MyGame.NBATeams[30].logo != null)
                            this.MyGame.NBATeams[30].logo.Dispose();

                        if (this.MyGame != null)
                            this.MyGame.Dispose();

                        this.MyGame = null;
                    }
                    //Загружаем новую игру
                    //Мало памяти !
                    if (File.Exists(files[h] + "\\game.tbm"))
                    {
                        StreamReader rs;
                        DeflateStream stream;
                        UInt32 res;
                        UInt32 all;
                        rs = new StreamReader(files[h] + "\\game.tbm");
                        stream = new DeflateStream(rs.BaseStream, CompressionMode.Decompress);
                        bytes = new byte[1000000];
                        res = 1;
                        all = 0;
                        while (res != 0)
                        {
                            res = (uint)stream.Read(bytes, 0, 1000000);
                            all += res;
                        }
                        bytes = null;
                        rs.Dispose();
                        stream.Dispose();

                        bytes = new byte[all];
                        rs = new StreamReader(files[h] + "\\game.tbm");
                        stream = new DeflateStream(rs.BaseStream, CompressionMode.Decompress);
                        int got = 0, n;
                        // Read may return fewer bytes than requested, so the loop continues until
                        // all bytes arrive or the stream ends.
                        while (got < (int)all && (n = stream.Read(bytes, got, (int)all - got)) > 0)
                            got += n;
                        stream.Dispose();
                        rs.Dispose();
                    }
                    else
                    {
                        // game.tmp holds uncompressed bytes, which are read in one call into a
                        // buffer of the file's length.
                        FileStream fs = new FileStream(files[h] + "\\game.tmp", FileMode.Open);
                        bytes = new byte[(int)fs.Length];
                        fs.Read(bytes, 0, bytes.Length);
                        fs.Close();
                        fs.Dispose();
                    }
                    MemoryStream memo;

                    memo = new MemoryStream(bytes, 0, bytes.Length);
                    // The deserializer works on the in-memory copy, so the game files are no
                    // longer needed.
                    MyGame = a.Deserialiaze(memo);

                    // Free-version restriction: when f1's check fails, && binds tighter than ||,
                    // so this fires when (head coach and cur_day > 30) or year > first. The user
                    // may enter keys; the branch always ends by throwing.
                    if (!f1.proverochkanah())
                    if (MyGame.user.headCoach == true && MyGame.cur_day > 30 || MyGame.year > MyGame.first)
                    {

                        string caption2, message2;

                        if (!this.eng)
                        {
                            caption2 = "Ограничение бесплатной версии";
                            message2 = "Игру нельзя загружать после первого месяца чемпионата, когда Вы - тренер,\r\nи после первого полного сезона, когда Вы - менеджер и/или президент.\r\nХотите зарегистрировать Вашу копию сейчас и убрать все ограничения ?";
                        }
                        else
                        {
                            caption2 = "Limitation of the free version";
                            message2 = "You can't load your game since the second season month when you are a coach\r\n      and since the second year when you are a manager or/and a president.\r\n\tWould you like to register it now to remove all limitations ?";
                        }
                        DialogResult var = MessageBox.Show(message2, caption2, MessageBoxButtons.YesNo);
                        if (var == System.Windows.Forms.DialogResult.Yes)
                        {
                            using (FormBrowser f3 = new FormBrowser(this.eng))
                            {
                                f3.SetIcon(this.Icon);
                                f3.ShowDialog();

                                if (f3.click == true)
                                {
                                    long key1 = 0, key2 = 0;
                                    // TryParse leaves 0 on bad input, so unparsable text also
                                    // fails the range check below.
                                    long.TryParse(f3.textBox_key1.Text, out key1);
                                    long.TryParse(f3.textBox2.Text, out key2);
                                    if (key1 < 100000 || key2 < 100000)
                                    {
                                        string message;
                                        if (this.eng)
                                        {
                                            message = "Your key is wrong !";
                                        }
                                        else
                                        {
                                            message = "Ключ отклонён !";
                                        }
                                        MessageBox.Show(message);
                                    }
                                    else
                                    {
                                        // The buffer takes the character codes of the non-dash
                                        // characters among the first 24 characters of name.
                                        string name = CMyDoc.GetStatistic() + "-" + this.f1.GetRes();
                                        int[] buffer = new int[20];
                                        int buffer_pos = 0;
                                        for (int i = 0; i < 8 + 8 + 8; i++)
                                        {
                                            if (name[i] != '-')
                                            {
                                                buffer[buffer_pos] = (byte)name[i];
                                                buffer_pos++;
                                            }
                                        }

                                        // Both key checks must pass before f1.callmyname is asked;
                                        // only when it also succeeds is allgood cleared, which
                                        // suppresses the error box in the catch below.
                                        if (Module1.calc2(buffer, key2) && Module1.calc1(buffer, key1))
                                        {
                                            if (this.f1.callmyname(key1, key2))
                                            {
                                                f1._val1 = 9999999;
                                                allgood = false;
                                                MessageBox.Show("Successful activation! Please, restart the application.");
                                            }
                                        }
                                        else
                                        {
                                            string message;
                                            if (this.eng)
                                            {
                                                message = "Your key is wrong !";
                                            }
                                            else
                                            {
                                                message = "Ключ отклонён !";
                                            }
                                            MessageBox.Show(message);
                                        }
                                    }
                                }
                            }
                        }

                        string caption;
                        if (!this.eng)
                        {
                            caption = "Ограничение бесплатной версии";
                        }
                        else
                        {
                            caption = "Limitation of the free version";
                        }
                        // The thrown exception reaches the catch below, which disposes the loaded
                        // game, clears ok and closes the form.
                        Exception exc = new Exception(caption);
                        throw exc;

                    }


                    bytes = null;
                    memo.Close();
                    memo.Dispose();


                    //Загружаем логотипы
                    if (Directory.Exists(saveDir + "\\temp"))
                        Directory.Delete(saveDir + "\\temp", true);
                    Directory.CreateDirectory(saveDir + "\\temp");

                    StreamReader sr;
                    StreamWriter sw;

                    // The portrait is decoded from the save folder, written to temp\portrait.tmp,
                    // and then reopened with Image.FromFile. Image.FromFile keeps its file open
                    // while the image lives, so MyFace ends up tied to the temp copy rather than
                    // to the save folder, whose images folder a later save deletes.
                    sr = new StreamReader(files[h] + "\\images\\portrait.bmp");
                    sw = new StreamWriter(saveDir + "\\temp\\portrait.tmp");
                    MyGame.MyFace = new Bitmap(sr.BaseStream);
                    MyGame.MyFace.Save(sw.BaseStream, ImageFormat.Bmp);
                    sw.Close();
                    sr.Close();
                    // Hides the scratch folder.
                    File.SetAttributes(saveDir + "\\temp", FileAttributes.Hidden);

                    StreamReader sr1;
                    sr1 = new StreamReader(saveDir + "\\temp\\portrait.tmp");
                    MyGame.MyFace = Image.FromFile((saveDir + "\\temp\\portrait.tmp").Replace('\\', Path.DirectorySeparatorChar));
                    sr1.Close();

                    sr.Dispose();//В памяти
                    sr1.Dispose();
                    sw.Dispose();
                    // Logo slots to restore: 30, or 31 when the game has a user-created team.
                    int maxNum = 30;
                    if (MyGame.created_team == true)
                        maxNum++;
                    for (int i = 0; i < maxNum; i++)
                    {
                        string num = "";
                        if (i < 9)//1-9
                            num = "0";
                        // Missing logo files are skipped, and that team's logo field is left as
                        // the deserializer set it.
                        if (File.Exists(files[h] + "\\images\\team" + num + (i + 1) + ".bmp") == false)
                            continue;//Логотипов может не быть

                        // A leftover temp file for this slot is removed before it is rewritten.
                        string path = saveDir + "\\temp\\team" + num + (i + 1) + ".tmp";
                        if (File.Exists(path))
                            File.Delete(path);

                        // Each logo takes the same path as the portrait: decode from the save
                        // folder, write a temp copy, then reopen the copy with Image.FromFile.
                        sr = new StreamReader(files[h] + "\\images\\team" + num + (i + 1) + ".bmp");
                        sw = new StreamWriter(path);
                        MyGame.NBATeams[i].logo = new Bitmap(sr.BaseStream);
                        MyGame.NBATeams[i].logo.Save(sw.BaseStream, ImageFormat.Bmp);
                        sw.Close();
                        sr.Close();

                        StreamReader tsr;
                        tsr = new StreamReader(path);
                        MyGame.NBATeams[i].logo = Image.FromFile(path.Replace('\\', Path.DirectorySeparatorChar));
                        tsr.Close();

                        sr.Dispose();
                        tsr.Dispose();
                        sw.Dispose();
                    }
                    // Remembers the source folder and name so a later save dialog puts this game
                    // first.
                    MyGame.loaded_game = files[h];
                    MyGame.gameName = comboBox1.Text;
                    this.Close();
                }
                catch (Exception exc)
                {//Всё плохо
                    // Any failure, including the free-version exception, discards the partly
                    // loaded game, clears ok and closes the form; the error text is shown only
                    // while allgood is still true.
                    if (MyGame != null)
                    {
                        MyGame.Dispose();
                        MyGame = null;
                    }
                    this.ok = false;
                    if (allgood)
                    {
                        string text;
                        if(!this.eng)
                        {
                          text="Файлы не могут быть загружены !";
                        }
                        else
                        {
                          text="Files cannot be loaded !";
                        }
                        MessageBox.Show(exc.Message, text);
                    }
                    this.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Entry point after construction: sets ok, builds saveDir, stores the game and mode, runs
        /// the mode's init, and fills the combo box only if init kept ok true.
        /// </summary>
        public void FormSave_Load(bool _save, CMyDoc game)
        {
            String temp;
            int i;
            
            this.ok = true;

            // saveDir is the folder of the executable plus "\saves". lastInd ends at the last
            // directory separator in the path.
            temp = Application.ExecutablePath;
            // For example, an executable path of C:\Games\tbm.exe leaves lastInd at the last
            // backslash; Remove gives C:\Games and saveDir becomes C:\Games\saves.
            for (i = 0; i < temp.Length; i++)
                if (temp[i] == Path.DirectorySeparatorChar)
                    this.lastInd = i;
            temp = temp.Remove(this.lastInd);
            temp += "\\saves";
            this.saveDir = temp;
            this.MyGame = game;
            this.save = _save;

            if (this.save)
                this.InitSave();
            else
                this.InitLoad();
            if (this.ok == false)
                return;

            // The first entry in view, which is the newest game or in save mode the loaded game,
            // is preselected.
            this.comboBox1.Items.AddRange(this.view);
            if (this.view.Length != 0)
                this.comboBox1.Text = view[0];
        }

     
        /// <summary>
        /// Lists the subfolders of saveDir that hold game.tbm or game.tmp, sorts them, and derives
        /// view from them. Callers check that saveDir exists first.
        /// </summary>
        public void SeachAll()
        {
            int i;
            this.files = Directory.GetDirectories(this.saveDir, "*", SearchOption.TopDirectoryOnly);
            if (this.files.Length != 0)
            {
                String[] temp = new String[this.files.Length];
                int cur = 0;

                for (i = 0; i < this.files.Length; i++)
                {
                    if (File.Exists(this.files[i] + "\\game.tbm") || File.Exists(this.files[i] + "\\game.tmp"))//поищем файл игры
                    {
                        temp[cur] = this.files[i];
                        cur++;
                    }
                }
                // Array.Resize trims temp to the cur folders that matched; with no matches this
                // yields an empty array.
                this.files = null;
                Array.Resize(ref temp, cur);
                this.files = temp;
                if (this.files == null)
                    this.files = new String[0];
            }

            this.view = new string[this.files.Length];
            // Bubble sort by last write time, newest first. In save mode the folder equal to
            // MyGame.loaded_game is always swapped toward the front and never swapped back, so it
            // ends up first. Passes repeat until one makes no swap. In load mode the short-circuit
            // means MyGame is never read here.
            if (this.files.Length > 1)
            {
                bool flag;
                do
                {
                    String s;
                    flag = false;
                    for (i = 1; i < files.Length; i++)
                    {
                        DateTime dt;
                        dt = Directory.GetLastWriteTime(files[i]);
                        if (Directory.GetLastWriteTime(files[i - 1]) < dt && (this.save == false || files[i - 1] != this.MyGame.loaded_game) || this.save == true && this.MyGame.loaded_game == files[i])
                        {
                            s = files[i];
                            files[i] = files[i - 1];
                            files[i - 1] = s;
                            flag = true;
                        }
                    }
                } while (flag);
            }
            
            // view drops saveDir and its separator; for example, saveDir C:\Games\saves (length
            // 14) and path C:\Games\saves\Season1 give Substring(15) = "Season1".
            this.lastInd = this.saveDir.Length + 1;
            for (i = 0; i < this.files.Length; i++)
                this.view[i] = this.files[i].Substring(this.lastInd);
        }

        /// <summary>
        /// Removes one character that is invalid in folder names per text update, namely the first
        /// forbidden character found in check order; pasting "a/b*c" leaves "ab*c".
        /// </summary>
        private void comboBox1_TextUpdate(object sender, EventArgs e)
        {
            if (comboBox1.Text.Length == 0)
                return;
            int i;

            String s = comboBox1.Text;

            i = s.IndexOf('/');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf('\\');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf('"');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf('?');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf('*');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf(':');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf('<');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf('>');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
            i = s.IndexOf('|');
            if (i >= 0)
            {
                comboBox1.Text = s.Remove(i, 1);
                return;
            }
        }

        /// <summary>
        /// Deletes the named save folder after confirmation, then rescans and rebuilds the list in
        /// the current mode.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string folder = comboBox1.Text;
            if (folder.Length == 0)
            {
                string text;
                if (!this.eng)
                {
                  text = "Введите имя удаляемой игры !";
                }
                else
                {
                  text = "Enter a name of deleting game !";
                }
                MessageBox.Show(text);
                return;
            }

            // A folder that exists but holds no game file is not deleted; the code falls through
            // to the rescan.
            folder = saveDir + "\\" + folder;
            if (!Directory.Exists(folder))
            {
                string text;
                if (!this.eng)
                {
                  text = "Игра с подобным именем отсутствует !";
                }
                else
                {
                  text = "There are not games with this name !";
                }
                MessageBox.Show(text);
                return;
            }

            if (File.Exists(folder + "\\game.tbm") || File.Exists(folder + "\\game.tmp"))
            {
                DialogResult dr;
                string text;

                if (!this.eng)
                {
                  text = "Вы точно хотите УДАЛИТЬ игру ''";
                }
                else
                {
                  text = "Do you really want to DELETE game ''";
                }

                dr = MessageBox.Show(text + comboBox1.Text + "'' ?", "", MessageBoxButtons.YesNo);
                if (dr == DialogResult.No)
                    return;
                // A failed delete shows the error, and the list is still refreshed below.
                try
                {//Собственно делит
                    if (Directory.Exists(folder))
                        Directory.Delete(folder, true);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }

            // ok is reset so the init methods can report whether any saves remain; in load mode
            // InitLoad also shows its "no saved games" message.
            this.ok = true;
            if (save)
                InitSave();
            else
                InitLoad();
            
            // With no games left the dialog closes, though the combo box is still cleared below.
            if(!ok)//Нет игр
                Close();
            //Обновляем
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(this.view);
            if (this.view.Length != 0)
                comboBox1.Text = this.view[0];
        }
    }
}
