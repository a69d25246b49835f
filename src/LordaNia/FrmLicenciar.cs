/*
 * Shows the current license details in a fixed-size dialog and lets the user copy the activation
 * key. When the form loads, one licensing helper object is created, asked to load its key data,
 * and then read field by field into the value labels. Until that happens, each label shows the
 * designer placeholder text. The key can be copied in two ways: by clicking the key label, or by
 * clicking the request button, which also opens the license request page. Closing the dialog ends
 * the whole application only when a flag on FrmMain holds one specific value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace LordaNia
{
    /// <summary>
    /// A designer-managed form. Its controls are created in InitializeComponent and reached through
    /// the wrapper properties further down, which also attach the Click handlers.
    /// </summary>
    [DesignerGenerated()]
    public class FrmLicenciar : Form
    {

        // Descartar substituições de Dispose para limpar a lista de componentes.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base Form still releases its own resources, even if
            // disposing the component container throws.
            try
            {
                // The components container is only disposed on an explicit Dispose call. It can be
                // null because InitializeComponent never creates it.
                if (disposing && components is not null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Obrigatório pelo Windows Form Designer
        private IContainer components;

        /// <summary>
        /// Each control is held in a private backing field and always accessed through the property
        /// of the same name. That way, assigning a control runs the setter, which rewires any event
        /// handlers.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label22")]
        private Label _Label22;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label21")]
        private Label _Label21;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label20")]
        private Label _Label20;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label19")]
        private Label _Label19;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label18")]
        private Label _Label18;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label17")]
        private Label _Label17;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label16")]
        private Label _Label16;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lc_nome")]
        private Label _lc_nome;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lc_email")]
        private Label _lc_email;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lc_software")]
        private Label _lc_software;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lc_chave")]
        private Label _lc_chave;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lc_data_vencimento")]
        private Label _lc_data_vencimento;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lc_categoria")]
        private Label _lc_categoria;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lc_status")]
        private Label _lc_status;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Panel3")]
        private Panel _Panel3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("iniciar_postagem")]
        private Button _iniciar_postagem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("licenca_teste")]
        private Button _licenca_teste;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PictureBox1")]
        private PictureBox _PictureBox1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        /// <summary>
        /// Passed as the title of both message boxes this form shows.
        /// </summary>
        private object ApplicationTitle;

        // OBSERVAÇÃO: O procedimento a seguir é exigido pelo Windows Form Designer
        // Pode ser modificado usando o Windows Form Designer.  
        // Não o modifique usando o editor de códigos.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLicenciar));
            Label22 = new Label();
            Label21 = new Label();
            Label20 = new Label();
            Label19 = new Label();
            Label18 = new Label();
            Label17 = new Label();
            Label16 = new Label();
            lc_nome = new Label();
            lc_email = new Label();
            lc_software = new Label();
            lc_chave = new Label();
            lc_data_vencimento = new Label();
            lc_categoria = new Label();
            lc_status = new Label();
            Panel3 = new Panel();
            licenca_teste = new Button();
            iniciar_postagem = new Button();
            PictureBox1 = new PictureBox();
            Label1 = new Label();
            Panel3.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label22.Location = new System.Drawing.Point(6, 11);
            Label22.Margin = new Padding(4, 0, 4, 0);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(52, 16);
            Label22.TabIndex = 0;
            Label22.Text = "Nome:";
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            Label21.Location = new System.Drawing.Point(2, 41);
            Label21.Margin = new Padding(4, 0, 4, 0);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(55, 16);
            Label21.TabIndex = 1;
            Label21.Text = "E-mail:";
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            Label20.Location = new System.Drawing.Point(2, 70);
            Label20.Margin = new Padding(4, 0, 4, 0);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(71, 16);
            Label20.TabIndex = 2;
            Label20.Text = "Software:";
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            Label19.Location = new System.Drawing.Point(2, 99);
            Label19.Margin = new Padding(4, 0, 4, 0);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(142, 16);
            Label19.TabIndex = 3;
            Label19.Text = "Chave de Ativação:";
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            Label18.Location = new System.Drawing.Point(2, 127);
            Label18.Margin = new Padding(4, 0, 4, 0);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(151, 16);
            Label18.TabIndex = 4;
            Label18.Text = "Data de Vencimento:";
            // 
            // Label17
            // 
            Label17.AutoSize = true;
            Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            Label17.Location = new System.Drawing.Point(2, 155);
            Label17.Margin = new Padding(4, 0, 4, 0);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(79, 16);
            Label17.TabIndex = 5;
            Label17.Text = "Categoria:";
            // 
            // Label16
            // 
            Label16.AutoSize = true;
            Label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold);
            Label16.Location = new System.Drawing.Point(2, 186);
            Label16.Margin = new Padding(4, 0, 4, 0);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(54, 16);
            Label16.TabIndex = 6;
            Label16.Text = "Status:";
            // 
            // lc_nome
            // 
            lc_nome.AutoSize = true;
            lc_nome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lc_nome.Location = new System.Drawing.Point(63, 11);
            lc_nome.Margin = new Padding(4, 0, 4, 0);
            lc_nome.Name = "lc_nome";
            lc_nome.Size = new System.Drawing.Size(105, 16);
            lc_nome.TabIndex = 7;
            lc_nome.Text = "Não identificado";
            // 
            // lc_email
            // 
            lc_email.AutoSize = true;
            lc_email.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            lc_email.Location = new System.Drawing.Point(66, 39);
            lc_email.Margin = new Padding(4, 0, 4, 0);
            lc_email.Name = "lc_email";
            lc_email.Size = new System.Drawing.Size(105, 16);
            lc_email.TabIndex = 8;
            lc_email.Text = "Não identificado";
            // 
            // lc_software
            // 
            lc_software.AutoSize = true;
            lc_software.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            lc_software.Location = new System.Drawing.Point(84, 68);
            lc_software.Margin = new Padding(4, 0, 4, 0);
            lc_software.Name = "lc_software";
            lc_software.Size = new System.Drawing.Size(105, 16);
            lc_software.TabIndex = 9;
            lc_software.Text = "Não identificado";
            // 
            // lc_chave
            // 
            lc_chave.AutoSize = true;
            lc_chave.Cursor = Cursors.Hand;
            lc_chave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lc_chave.ForeColor = Color.FromArgb(192, 0, 0);
            lc_chave.Location = new System.Drawing.Point(152, 97);
            lc_chave.Margin = new Padding(4, 0, 4, 0);
            lc_chave.Name = "lc_chave";
            lc_chave.Size = new System.Drawing.Size(100, 13);
            lc_chave.TabIndex = 10;
            lc_chave.Text = "Não identificado";

            // lc_data_vencimento
            // 
            lc_data_vencimento.AutoSize = true;
            lc_data_vencimento.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lc_data_vencimento.Location = new System.Drawing.Point(159, 127);
            lc_data_vencimento.Margin = new Padding(4, 0, 4, 0);
            lc_data_vencimento.Name = "lc_data_vencimento";
            lc_data_vencimento.Size = new System.Drawing.Size(96, 15);
            lc_data_vencimento.TabIndex = 11;
            lc_data_vencimento.Text = "Não identificado";
            // 
            // lc_categoria
            // 
            lc_categoria.AutoSize = true;
            lc_categoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            lc_categoria.Location = new System.Drawing.Point(94, 153);
            lc_categoria.Margin = new Padding(4, 0, 4, 0);
            lc_categoria.Name = "lc_categoria";
            lc_categoria.Size = new System.Drawing.Size(105, 16);
            lc_categoria.TabIndex = 12;
            lc_categoria.Text = "Não identificado";
            // 
            // lc_status
            // 
            lc_status.AutoSize = true;
            lc_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
            lc_status.Location = new System.Drawing.Point(64, 184);
            lc_status.Margin = new Padding(4, 0, 4, 0);
            lc_status.Name = "lc_status";
            lc_status.Size = new System.Drawing.Size(105, 16);
            lc_status.TabIndex = 13;
            lc_status.Text = "Não identificado";
            // 
            // Panel3
            // 
            Panel3.BorderStyle = BorderStyle.FixedSingle;
            Panel3.Controls.Add(licenca_teste);
            Panel3.Controls.Add(iniciar_postagem);
            Panel3.Controls.Add(lc_status);
            Panel3.Controls.Add(lc_categoria);
            Panel3.Controls.Add(lc_data_vencimento);
            Panel3.Controls.Add(lc_chave);
            Panel3.Controls.Add(lc_software);
            Panel3.Controls.Add(lc_email);
            Panel3.Controls.Add(lc_nome);
            Panel3.Controls.Add(Label16);
            Panel3.Controls.Add(Label17);
            Panel3.Controls.Add(Label18);
            Panel3.Controls.Add(Label19);
            Panel3.Controls.Add(Label20);
            Panel3.Controls.Add(Label21);
            Panel3.Controls.Add(Label22);
            Panel3.Location = new System.Drawing.Point(6, 61);
            Panel3.Margin = new Padding(4, 3, 4, 3);
            Panel3.Name = "Panel3";
            Panel3.Size = new System.Drawing.Size(456, 274);
            Panel3.TabIndex = 11;
            // 
            // licenca_teste
            // 
            licenca_teste.FlatStyle = FlatStyle.Popup;
            licenca_teste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            licenca_teste.ForeColor = Color.FromArgb(30, 190, 165);
            licenca_teste.Location = new System.Drawing.Point(43, 296);
            licenca_teste.Margin = new Padding(4, 3, 4, 3);
            licenca_teste.Name = "licenca_teste";
            licenca_teste.Size = new System.Drawing.Size(474, 34);
            licenca_teste.TabIndex = 15;
            licenca_teste.Text = "Não paguei ainda, mas quero testar antes";
            licenca_teste.UseVisualStyleBackColor = true;
            // 
            // iniciar_postagem
            // 
            iniciar_postagem.FlatStyle = FlatStyle.Popup;
            iniciar_postagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            iniciar_postagem.ForeColor = Color.Black;
            iniciar_postagem.Location = new System.Drawing.Point(42, 213);
            iniciar_postagem.Margin = new Padding(4, 3, 4, 3);
            iniciar_postagem.Name = "iniciar_postagem";
            iniciar_postagem.Size = new System.Drawing.Size(367, 40);
            iniciar_postagem.TabIndex = 14;
            iniciar_postagem.Text = "Solicitar Liberação da Licença";
            iniciar_postagem.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = Color.FromArgb(0, 64, 64);
            PictureBox1.Location = new System.Drawing.Point(-2, -5);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(464, 64);
            PictureBox1.TabIndex = 12;
            PictureBox1.TabStop = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.BackColor = Color.FromArgb(0, 64, 64);
            Label1.Font = new System.Drawing.Font("Arial Black", 15.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            Label1.ForeColor = Color.White;
            Label1.Location = new System.Drawing.Point(121, 19);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(219, 30);
            Label1.TabIndex = 13;
            Label1.Text = "LUMEN SISTEMAS";
            // 
            // FrmLicenciar
            // 
            AutoScaleDimensions = new SizeF(7f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new System.Drawing.Size(459, 325);
            Controls.Add(Label1);
            Controls.Add(PictureBox1);
            Controls.Add(Panel3);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLicenciar";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sistema de Lincença ";
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The setters are Synchronized, so two threads cannot assign a control at the same time.
        /// The getters are not locked.
        /// </summary>
        internal virtual Label Label22 { get => _Label22; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label22 = value; }

        internal virtual Label Label21 { get => _Label21; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label21 = value; }

        internal virtual Label Label20 { get => _Label20; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label20 = value; }

        internal virtual Label Label19 { get => _Label19; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label19 = value; }

        internal virtual Label Label18 { get => _Label18; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label18 = value; }

        internal virtual Label Label17 { get => _Label17; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label17 = value; }

        internal virtual Label Label16 { get => _Label16; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label16 = value; }

        internal virtual Label lc_nome { get => _lc_nome; [MethodImpl(MethodImplOptions.Synchronized)] set => _lc_nome = value; }

        internal virtual Label lc_email { get => _lc_email; [MethodImpl(MethodImplOptions.Synchronized)] set => _lc_email = value; }

        internal virtual Label lc_software { get => _lc_software; [MethodImpl(MethodImplOptions.Synchronized)] set => _lc_software = value; }

        /// <summary>
        /// The setter removes lc_chave_Click from the label being replaced before storing the new
        /// one, then adds it to the new label if that label is not null. Reassigning the property
        /// therefore moves the handler instead of subscribing it twice.
        /// </summary>
        internal virtual Label lc_chave { get => _lc_chave; [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler __handler = lc_chave_Click; var __eventSource = _lc_chave; if (__eventSource is not null) __eventSource.Click -= __handler;
                _lc_chave = value;
                if (_lc_chave is not null) _lc_chave.Click += __handler;
            } }

        internal virtual Label lc_data_vencimento { get => _lc_data_vencimento; [MethodImpl(MethodImplOptions.Synchronized)] set => _lc_data_vencimento = value; }

        internal virtual Label lc_categoria { get => _lc_categoria; [MethodImpl(MethodImplOptions.Synchronized)] set => _lc_categoria = value; }

        internal virtual Label lc_status { get => _lc_status; [MethodImpl(MethodImplOptions.Synchronized)] set => _lc_status = value; }

        internal virtual Panel Panel3 { get => _Panel3; [MethodImpl(MethodImplOptions.Synchronized)] set => _Panel3 = value; }

        /// <summary>
        /// This follows the same detach-then-attach pattern as lc_chave, so iniciar_postagem_Click
        /// ends up attached to exactly one button.
        /// </summary>
        internal virtual Button iniciar_postagem { get => _iniciar_postagem; [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler __handler = iniciar_postagem_Click; var __eventSource = _iniciar_postagem; if (__eventSource is not null) __eventSource.Click -= __handler;
                _iniciar_postagem = value;
                if (_iniciar_postagem is not null) _iniciar_postagem.Click += __handler;
            } }

        internal virtual Button licenca_teste { get => _licenca_teste; [MethodImpl(MethodImplOptions.Synchronized)] set => _licenca_teste = value; }

        /// <summary>
        /// PictureBox1 is wired the same way, to a handler that does nothing.
        /// </summary>
        internal virtual PictureBox PictureBox1 { get => _PictureBox1; [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler __handler = PictureBox1_Click; var __eventSource = _PictureBox1; if (__eventSource is not null) __eventSource.Click -= __handler;
                _PictureBox1 = value;
                if (_PictureBox1 is not null) _PictureBox1.Click += __handler;
            } }

        internal virtual Label Label1 { get => _Label1; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label1 = value; }

        /// <summary>
        /// The Load and FormClosing handlers are added to the form itself before the controls
        /// exist. The Click handlers are attached inside InitializeComponent, when each control is
        /// assigned through its property.
        /// </summary>
        public FrmLicenciar()
        {
            Load += FrmLicenciar_Load;
            FormClosing += FrmLicenciar_FormClosing;
            InitializeComponent();
        }

        private void FrmLicenciar_Load(object sender, EventArgs e)
        {
            // A new helper instance is created on every load, so the values shown reflect whatever
            // it reads at that moment.
            var m = new mkrsoftwares.mkrsoftwares();
            // Get_Data_Key runs once before any Get_Data or Get_Key call, and every read below
            // goes through this same instance.
            m.Get_Data_Key();
            // Each value comes back as an object and is converted with Conversions.ToString before
            // it is assigned to the label text.
            lc_nome.Text = Conversions.ToString(m.Get_Data("nome"));
            lc_email.Text = Conversions.ToString(m.Get_Data("email"));
            lc_chave.Text = Conversions.ToString(m.Get_Key());
            lc_categoria.Text = Conversions.ToString(m.Get_Data("categoria"));
            lc_status.Text = Conversions.ToString(m.Get_Data("status"));
            lc_software.Text = Conversions.ToString(m.Get_Data("nome_software"));
            lc_data_vencimento.Text = Conversions.ToString(m.Get_Data("data_vencimento"));
        }

        private void iniciar_postagem_Click(object sender, EventArgs e)
        {
            // Passing true as the second argument keeps the copied key on the clipboard even after
            // the application exits.
            Clipboard.SetDataObject(lc_chave.Text, true);
            // MsgBox is modal, so the browser below only opens after the user dismisses this
            // message.
            Interaction.MsgBox("A Chave foi Copiada", MsgBoxStyle.Information, ApplicationTitle);
            // The URL is opened through the shell, which hands it to the default browser.
            Process.Start("https://licencas.example/painel/solicitar-licenca/");
        }

        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        private void FrmLicenciar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is compared with the double -1. When it matches, ProjectData.EndApp
            // terminates the whole application instead of just closing this dialog. Any other
            // value lets only this form close.
            if (My.MyProject.Forms.FrmMain.IsCloseLicense == -1d)
                ProjectData.EndApp();
        }

        /// <summary>
        /// Copies the displayed key, which is the text that Load put into lc_chave. Unlike the
        /// request button, it does not open any page.
        /// </summary>
        private void lc_chave_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(lc_chave.Text, true);
            Interaction.MsgBox("Sua Chave foi Copiada", MsgBoxStyle.Information, ApplicationTitle);
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
        }
    }
}
