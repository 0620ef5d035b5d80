using System;

namespace OfficeBySquare
{
    public partial class PayDataForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxPay = new System.Windows.Forms.GroupBox();
            this.textBoxAmount = new System.Windows.Forms.TextBox();
            this.textBoxConst = new System.Windows.Forms.TextBox();
            this.textBoxSpec = new System.Windows.Forms.TextBox();
            this.textBoxVar = new System.Windows.Forms.TextBox();
            this.labelRef = new System.Windows.Forms.Label();
            this.textBoxRef = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelAddress2 = new System.Windows.Forms.Label();
            this.textBoxAddress2 = new System.Windows.Forms.TextBox();
            this.labelAddress1 = new System.Windows.Forms.Label();
            this.textBoxAddress1 = new System.Windows.Forms.TextBox();
            this.labelReceiver = new System.Windows.Forms.Label();
            this.textBoxReceiver = new System.Windows.Forms.TextBox();
            this.labelSpec = new System.Windows.Forms.Label();
            this.labelVar = new System.Windows.Forms.Label();
            this.labelConst = new System.Windows.Forms.Label();
            this.comboBoxCurrency = new System.Windows.Forms.ComboBox();
            this.labelCurrency = new System.Windows.Forms.Label();
            this.labelAmount = new System.Windows.Forms.Label();
            this.labelSWIFT = new System.Windows.Forms.Label();
            this.labelIBAN = new System.Windows.Forms.Label();
            this.textBoxSWIFT = new System.Windows.Forms.TextBox();
            this.textBoxIBAN = new System.Windows.Forms.TextBox();
            this.buttonCredentials = new System.Windows.Forms.Button();
            this.checkBoxSaveIBAN = new System.Windows.Forms.CheckBox();
            this.groupBoxPay.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(459, 284);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(60, 30);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(524, 284);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(56, 30);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Zrušiť";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxPay
            // 
            this.groupBoxPay.Controls.Add(this.textBoxAmount);
            this.groupBoxPay.Controls.Add(this.textBoxConst);
            this.groupBoxPay.Controls.Add(this.textBoxSpec);
            this.groupBoxPay.Controls.Add(this.textBoxVar);
            this.groupBoxPay.Controls.Add(this.labelRef);
            this.groupBoxPay.Controls.Add(this.textBoxRef);
            this.groupBoxPay.Controls.Add(this.labelMessage);
            this.groupBoxPay.Controls.Add(this.textBoxMessage);
            this.groupBoxPay.Controls.Add(this.dateTimePickerDate);
            this.groupBoxPay.Controls.Add(this.labelDate);
            this.groupBoxPay.Controls.Add(this.labelAddress2);
            this.groupBoxPay.Controls.Add(this.textBoxAddress2);
            this.groupBoxPay.Controls.Add(this.labelAddress1);
            this.groupBoxPay.Controls.Add(this.textBoxAddress1);
            this.groupBoxPay.Controls.Add(this.labelReceiver);
            this.groupBoxPay.Controls.Add(this.textBoxReceiver);
            this.groupBoxPay.Controls.Add(this.labelSpec);
            this.groupBoxPay.Controls.Add(this.labelVar);
            this.groupBoxPay.Controls.Add(this.labelConst);
            this.groupBoxPay.Controls.Add(this.comboBoxCurrency);
            this.groupBoxPay.Controls.Add(this.labelCurrency);
            this.groupBoxPay.Controls.Add(this.labelAmount);
            this.groupBoxPay.Controls.Add(this.labelSWIFT);
            this.groupBoxPay.Controls.Add(this.labelIBAN);
            this.groupBoxPay.Controls.Add(this.textBoxSWIFT);
            this.groupBoxPay.Controls.Add(this.textBoxIBAN);
            this.groupBoxPay.Location = new System.Drawing.Point(9, 10);
            this.groupBoxPay.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxPay.Name = "groupBoxPay";
            this.groupBoxPay.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxPay.Size = new System.Drawing.Size(571, 258);
            this.groupBoxPay.TabIndex = 3;
            this.groupBoxPay.TabStop = false;
            this.groupBoxPay.Text = "Údaje o platbe (prijímateľ platby)";
            // 
            // textBoxAmount
            // 
            this.textBoxAmount.Location = new System.Drawing.Point(375, 30);
            this.textBoxAmount.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAmount.Name = "textBoxAmount";
            this.textBoxAmount.Size = new System.Drawing.Size(68, 20);
            this.textBoxAmount.TabIndex = 32;
            // 
            // textBoxConst
            // 
            this.textBoxConst.Location = new System.Drawing.Point(122, 115);
            this.textBoxConst.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxConst.Name = "textBoxConst";
            this.textBoxConst.Size = new System.Drawing.Size(160, 20);
            this.textBoxConst.TabIndex = 31;
            this.textBoxConst.TextChanged += new System.EventHandler(this.textBoxSymbols_TextChanged);
            // 
            // textBoxSpec
            // 
            this.textBoxSpec.Location = new System.Drawing.Point(122, 138);
            this.textBoxSpec.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxSpec.Name = "textBoxSpec";
            this.textBoxSpec.Size = new System.Drawing.Size(160, 20);
            this.textBoxSpec.TabIndex = 30;
            this.textBoxSpec.TextChanged += new System.EventHandler(this.textBoxSymbols_TextChanged);
            // 
            // textBoxVar
            // 
            this.textBoxVar.Location = new System.Drawing.Point(122, 93);
            this.textBoxVar.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxVar.Name = "textBoxVar";
            this.textBoxVar.Size = new System.Drawing.Size(160, 20);
            this.textBoxVar.TabIndex = 29;
            this.textBoxVar.TextChanged += new System.EventHandler(this.textBoxSymbols_TextChanged);
            // 
            // labelRef
            // 
            this.labelRef.AutoSize = true;
            this.labelRef.Location = new System.Drawing.Point(319, 141);
            this.labelRef.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRef.Name = "labelRef";
            this.labelRef.Size = new System.Drawing.Size(103, 13);
            this.labelRef.TabIndex = 28;
            this.labelRef.Text = "Referencia platiteľa:";
            // 
            // textBoxRef
            // 
            this.textBoxRef.Location = new System.Drawing.Point(321, 158);
            this.textBoxRef.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxRef.Name = "textBoxRef";
            this.textBoxRef.ReadOnly = true;
            this.textBoxRef.Size = new System.Drawing.Size(236, 20);
            this.textBoxRef.TabIndex = 27;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(319, 187);
            this.labelMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(115, 13);
            this.labelMessage.TabIndex = 26;
            this.labelMessage.Text = "Správa pre prijímateľa:";
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(321, 204);
            this.textBoxMessage.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(236, 45);
            this.textBoxMessage.TabIndex = 25;
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Location = new System.Drawing.Point(411, 94);
            this.dateTimePickerDate.Margin = new System.Windows.Forms.Padding(2);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(146, 20);
            this.dateTimePickerDate.TabIndex = 24;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(319, 97);
            this.labelDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(88, 13);
            this.labelDate.TabIndex = 23;
            this.labelDate.Text = "Dátum splatnosti:";
            // 
            // labelAddress2
            // 
            this.labelAddress2.AutoSize = true;
            this.labelAddress2.Location = new System.Drawing.Point(11, 210);
            this.labelAddress2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAddress2.Name = "labelAddress2";
            this.labelAddress2.Size = new System.Drawing.Size(105, 13);
            this.labelAddress2.TabIndex = 22;
            this.labelAddress2.Text = "Adresa prijímateľa 2:";
            // 
            // textBoxAddress2
            // 
            this.textBoxAddress2.Location = new System.Drawing.Point(122, 208);
            this.textBoxAddress2.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAddress2.Name = "textBoxAddress2";
            this.textBoxAddress2.Size = new System.Drawing.Size(160, 20);
            this.textBoxAddress2.TabIndex = 21;
            // 
            // labelAddress1
            // 
            this.labelAddress1.AutoSize = true;
            this.labelAddress1.Location = new System.Drawing.Point(11, 233);
            this.labelAddress1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAddress1.Name = "labelAddress1";
            this.labelAddress1.Size = new System.Drawing.Size(105, 13);
            this.labelAddress1.TabIndex = 20;
            this.labelAddress1.Text = "Adresa prijímateľa 1:";
            // 
            // textBoxAddress1
            // 
            this.textBoxAddress1.Location = new System.Drawing.Point(122, 231);
            this.textBoxAddress1.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxAddress1.Name = "textBoxAddress1";
            this.textBoxAddress1.Size = new System.Drawing.Size(160, 20);
            this.textBoxAddress1.TabIndex = 19;
            // 
            // labelReceiver
            // 
            this.labelReceiver.AutoSize = true;
            this.labelReceiver.Location = new System.Drawing.Point(11, 188);
            this.labelReceiver.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelReceiver.Name = "labelReceiver";
            this.labelReceiver.Size = new System.Drawing.Size(90, 13);
            this.labelReceiver.TabIndex = 18;
            this.labelReceiver.Text = "Meno prijímateľa:";
            // 
            // textBoxReceiver
            // 
            this.textBoxReceiver.Location = new System.Drawing.Point(122, 185);
            this.textBoxReceiver.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxReceiver.Name = "textBoxReceiver";
            this.textBoxReceiver.Size = new System.Drawing.Size(160, 20);
            this.textBoxReceiver.TabIndex = 17;
            // 
            // labelSpec
            // 
            this.labelSpec.AutoSize = true;
            this.labelSpec.Location = new System.Drawing.Point(11, 142);
            this.labelSpec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSpec.Name = "labelSpec";
            this.labelSpec.Size = new System.Drawing.Size(94, 13);
            this.labelSpec.TabIndex = 13;
            this.labelSpec.Text = "Špecifický symbol:";
            // 
            // labelVar
            // 
            this.labelVar.AutoSize = true;
            this.labelVar.Location = new System.Drawing.Point(11, 97);
            this.labelVar.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVar.Name = "labelVar";
            this.labelVar.Size = new System.Drawing.Size(90, 13);
            this.labelVar.TabIndex = 11;
            this.labelVar.Text = "Variabilný symbol:";
            // 
            // labelConst
            // 
            this.labelConst.AutoSize = true;
            this.labelConst.Location = new System.Drawing.Point(11, 119);
            this.labelConst.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelConst.Name = "labelConst";
            this.labelConst.Size = new System.Drawing.Size(98, 13);
            this.labelConst.TabIndex = 9;
            this.labelConst.Text = "Konštantný symbol:";
            // 
            // comboBoxCurrency
            // 
            this.comboBoxCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrency.FormattingEnabled = true;
            this.comboBoxCurrency.Items.AddRange(new object[] {
            "EUR"});
            this.comboBoxCurrency.Location = new System.Drawing.Point(496, 29);
            this.comboBoxCurrency.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxCurrency.Name = "comboBoxCurrency";
            this.comboBoxCurrency.Size = new System.Drawing.Size(60, 21);
            this.comboBoxCurrency.TabIndex = 7;
            // 
            // labelCurrency
            // 
            this.labelCurrency.AutoSize = true;
            this.labelCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrency.Location = new System.Drawing.Point(447, 34);
            this.labelCurrency.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCurrency.Name = "labelCurrency";
            this.labelCurrency.Size = new System.Drawing.Size(42, 13);
            this.labelCurrency.TabIndex = 6;
            this.labelCurrency.Text = "Mena:";
            // 
            // labelAmount
            // 
            this.labelAmount.AutoSize = true;
            this.labelAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAmount.Location = new System.Drawing.Point(319, 34);
            this.labelAmount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(53, 13);
            this.labelAmount.TabIndex = 5;
            this.labelAmount.Text = "Čiastka:";
            // 
            // labelSWIFT
            // 
            this.labelSWIFT.AutoSize = true;
            this.labelSWIFT.Location = new System.Drawing.Point(11, 53);
            this.labelSWIFT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSWIFT.Name = "labelSWIFT";
            this.labelSWIFT.Size = new System.Drawing.Size(44, 13);
            this.labelSWIFT.TabIndex = 4;
            this.labelSWIFT.Text = "SWIFT:";
            // 
            // labelIBAN
            // 
            this.labelIBAN.AutoSize = true;
            this.labelIBAN.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIBAN.Location = new System.Drawing.Point(11, 30);
            this.labelIBAN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIBAN.Name = "labelIBAN";
            this.labelIBAN.Size = new System.Drawing.Size(40, 13);
            this.labelIBAN.TabIndex = 3;
            this.labelIBAN.Text = "IBAN:";
            // 
            // textBoxSWIFT
            // 
            this.textBoxSWIFT.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxSWIFT.Location = new System.Drawing.Point(56, 49);
            this.textBoxSWIFT.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxSWIFT.Name = "textBoxSWIFT";
            this.textBoxSWIFT.Size = new System.Drawing.Size(226, 20);
            this.textBoxSWIFT.TabIndex = 1;
            // 
            // textBoxIBAN
            // 
            this.textBoxIBAN.Location = new System.Drawing.Point(56, 28);
            this.textBoxIBAN.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxIBAN.Name = "textBoxIBAN";
            this.textBoxIBAN.Size = new System.Drawing.Size(226, 20);
            this.textBoxIBAN.TabIndex = 0;
            // 
            // buttonCredentials
            // 
            this.buttonCredentials.Location = new System.Drawing.Point(12, 284);
            this.buttonCredentials.Name = "buttonCredentials";
            this.buttonCredentials.Size = new System.Drawing.Size(141, 30);
            this.buttonCredentials.TabIndex = 4;
            this.buttonCredentials.Text = "&Prihlasovacie údaje";
            this.buttonCredentials.UseVisualStyleBackColor = true;
            this.buttonCredentials.Click += new System.EventHandler(this.buttonCredentials_Click);
            // 
            // checkBoxSaveIBAN
            // 
            this.checkBoxSaveIBAN.AutoSize = true;
            this.checkBoxSaveIBAN.Location = new System.Drawing.Point(175, 292);
            this.checkBoxSaveIBAN.Name = "checkBoxSaveIBAN";
            this.checkBoxSaveIBAN.Size = new System.Drawing.Size(116, 17);
            this.checkBoxSaveIBAN.TabIndex = 33;
            this.checkBoxSaveIBAN.Text = "Zapamätať si &IBAN";
            this.checkBoxSaveIBAN.UseVisualStyleBackColor = true;
            // 
            // PayDataForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(591, 323);
            this.Controls.Add(this.checkBoxSaveIBAN);
            this.Controls.Add(this.buttonCredentials);
            this.Controls.Add(this.groupBoxPay);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Údaje o platbe pre vygenerovanie QR kódu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PayDataForm_FormClosing);
            this.Load += new System.EventHandler(this.PayDataForm_Load);
            this.groupBoxPay.ResumeLayout(false);
            this.groupBoxPay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxPay;
        private System.Windows.Forms.ComboBox comboBoxCurrency;
        private System.Windows.Forms.Label labelCurrency;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.Label labelSWIFT;
        private System.Windows.Forms.Label labelIBAN;
        private System.Windows.Forms.TextBox textBoxSWIFT;
        private System.Windows.Forms.TextBox textBoxIBAN;
        private System.Windows.Forms.Label labelSpec;
        private System.Windows.Forms.Label labelVar;
        private System.Windows.Forms.Label labelConst;
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelAddress2;
        private System.Windows.Forms.TextBox textBoxAddress2;
        private System.Windows.Forms.Label labelAddress1;
        private System.Windows.Forms.TextBox textBoxAddress1;
        private System.Windows.Forms.Label labelReceiver;
        private System.Windows.Forms.TextBox textBoxReceiver;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Label labelRef;
        private System.Windows.Forms.TextBox textBoxRef;
        private System.Windows.Forms.TextBox textBoxAmount;
        private System.Windows.Forms.TextBox textBoxConst;
        private System.Windows.Forms.TextBox textBoxSpec;
        private System.Windows.Forms.TextBox textBoxVar;
        private System.Windows.Forms.Button buttonCredentials;
        private System.Windows.Forms.CheckBox checkBoxSaveIBAN;
    }
}
