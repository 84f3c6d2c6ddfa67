using System;
using System.Windows.Forms;
using System.Drawing;

namespace VypocetSouradnicVysilace
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHlavni = new System.Windows.Forms.Panel();
            this.chckBoxNazvy = new System.Windows.Forms.CheckBox();
            this.chckBoxSouradnice = new System.Windows.Forms.CheckBox();
            this.chckBoxObrazekLetadla = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chckBoxKonfElipsa = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnNastavitSS = new System.Windows.Forms.Button();
            this.lblMaxZ = new System.Windows.Forms.Label();
            this.lblMinZ = new System.Windows.Forms.Label();
            this.lblMaxY = new System.Windows.Forms.Label();
            this.lblMinY = new System.Windows.Forms.Label();
            this.lblMaxX = new System.Windows.Forms.Label();
            this.lblMinX = new System.Windows.Forms.Label();
            this.txtMaxZ = new System.Windows.Forms.TextBox();
            this.txtMinZ = new System.Windows.Forms.TextBox();
            this.txtMaxY = new System.Windows.Forms.TextBox();
            this.txtMinY = new System.Windows.Forms.TextBox();
            this.txtMaxX = new System.Windows.Forms.TextBox();
            this.txtMinX = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSpocitej = new System.Windows.Forms.Button();
            this.chbxPocReseni = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHlavni
            // 
            this.pnlHlavni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHlavni.Location = new System.Drawing.Point(218, -2);
            this.pnlHlavni.Name = "pnlHlavni";
            this.pnlHlavni.Size = new System.Drawing.Size(591, 497);
            this.pnlHlavni.TabIndex = 0;
            // 
            // chckBoxNazvy
            // 
            this.chckBoxNazvy.AutoSize = true;
            this.chckBoxNazvy.Checked = true;
            this.chckBoxNazvy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckBoxNazvy.Location = new System.Drawing.Point(7, 34);
            this.chckBoxNazvy.Name = "chckBoxNazvy";
            this.chckBoxNazvy.Size = new System.Drawing.Size(54, 17);
            this.chckBoxNazvy.TabIndex = 1;
            this.chckBoxNazvy.Text = "názvy";
            this.chckBoxNazvy.UseVisualStyleBackColor = true;
            this.chckBoxNazvy.CheckedChanged += new System.EventHandler(this.chckBoxNazvy_CheckedChanged);
            // 
            // chckBoxSouradnice
            // 
            this.chckBoxSouradnice.AutoSize = true;
            this.chckBoxSouradnice.Checked = true;
            this.chckBoxSouradnice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckBoxSouradnice.Location = new System.Drawing.Point(7, 53);
            this.chckBoxSouradnice.Name = "chckBoxSouradnice";
            this.chckBoxSouradnice.Size = new System.Drawing.Size(79, 17);
            this.chckBoxSouradnice.TabIndex = 2;
            this.chckBoxSouradnice.Text = "souřadnice";
            this.chckBoxSouradnice.UseVisualStyleBackColor = true;
            this.chckBoxSouradnice.CheckedChanged += new System.EventHandler(this.chckBoxSouradnice_CheckedChanged);
            // 
            // chckBoxObrazekLetadla
            // 
            this.chckBoxObrazekLetadla.AutoSize = true;
            this.chckBoxObrazekLetadla.Checked = true;
            this.chckBoxObrazekLetadla.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckBoxObrazekLetadla.Location = new System.Drawing.Point(7, 73);
            this.chckBoxObrazekLetadla.Name = "chckBoxObrazekLetadla";
            this.chckBoxObrazekLetadla.Size = new System.Drawing.Size(98, 17);
            this.chckBoxObrazekLetadla.TabIndex = 3;
            this.chckBoxObrazekLetadla.Text = "obrázek letadla";
            this.chckBoxObrazekLetadla.UseVisualStyleBackColor = true;
            this.chckBoxObrazekLetadla.CheckedChanged += new System.EventHandler(this.chckBoxObrazekLetadla_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Vykreslení:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chbxPocReseni);
            this.panel1.Controls.Add(this.chckBoxKonfElipsa);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chckBoxNazvy);
            this.panel1.Controls.Add(this.chckBoxSouradnice);
            this.panel1.Controls.Add(this.chckBoxObrazekLetadla);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(217, 150);
            this.panel1.TabIndex = 10;
            // 
            // chckBoxKonfElipsa
            // 
            this.chckBoxKonfElipsa.AutoSize = true;
            this.chckBoxKonfElipsa.Checked = true;
            this.chckBoxKonfElipsa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckBoxKonfElipsa.Location = new System.Drawing.Point(7, 114);
            this.chckBoxKonfElipsa.Name = "chckBoxKonfElipsa";
            this.chckBoxKonfElipsa.Size = new System.Drawing.Size(80, 17);
            this.chckBoxKonfElipsa.TabIndex = 6;
            this.chckBoxKonfElipsa.Text = "konf. elipsa";
            this.chckBoxKonfElipsa.UseVisualStyleBackColor = true;
            this.chckBoxKonfElipsa.CheckedChanged += new System.EventHandler(this.chckBoxKonfElipsa_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnNastavitSS);
            this.panel2.Controls.Add(this.lblMaxZ);
            this.panel2.Controls.Add(this.lblMinZ);
            this.panel2.Controls.Add(this.lblMaxY);
            this.panel2.Controls.Add(this.lblMinY);
            this.panel2.Controls.Add(this.lblMaxX);
            this.panel2.Controls.Add(this.lblMinX);
            this.panel2.Controls.Add(this.txtMaxZ);
            this.panel2.Controls.Add(this.txtMinZ);
            this.panel2.Controls.Add(this.txtMaxY);
            this.panel2.Controls.Add(this.txtMinY);
            this.panel2.Controls.Add(this.txtMaxX);
            this.panel2.Controls.Add(this.txtMinX);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(1, 157);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(217, 227);
            this.panel2.TabIndex = 11;
            // 
            // btnNastavitSS
            // 
            this.btnNastavitSS.Location = new System.Drawing.Point(130, 193);
            this.btnNastavitSS.Name = "btnNastavitSS";
            this.btnNastavitSS.Size = new System.Drawing.Size(75, 23);
            this.btnNastavitSS.TabIndex = 13;
            this.btnNastavitSS.Text = "Nastavit";
            this.btnNastavitSS.UseVisualStyleBackColor = true;
            this.btnNastavitSS.Click += new System.EventHandler(this.btnNastavitSS_Click);
            // 
            // lblMaxZ
            // 
            this.lblMaxZ.AutoSize = true;
            this.lblMaxZ.Location = new System.Drawing.Point(11, 170);
            this.lblMaxZ.Name = "lblMaxZ";
            this.lblMaxZ.Size = new System.Drawing.Size(39, 13);
            this.lblMaxZ.TabIndex = 12;
            this.lblMaxZ.Text = "max Z:";
            // 
            // lblMinZ
            // 
            this.lblMinZ.AutoSize = true;
            this.lblMinZ.Location = new System.Drawing.Point(14, 144);
            this.lblMinZ.Name = "lblMinZ";
            this.lblMinZ.Size = new System.Drawing.Size(36, 13);
            this.lblMinZ.TabIndex = 11;
            this.lblMinZ.Text = "min Z:";
            // 
            // lblMaxY
            // 
            this.lblMaxY.AutoSize = true;
            this.lblMaxY.Location = new System.Drawing.Point(11, 118);
            this.lblMaxY.Name = "lblMaxY";
            this.lblMaxY.Size = new System.Drawing.Size(39, 13);
            this.lblMaxY.TabIndex = 10;
            this.lblMaxY.Text = "max Y:";
            // 
            // lblMinY
            // 
            this.lblMinY.AutoSize = true;
            this.lblMinY.Location = new System.Drawing.Point(14, 92);
            this.lblMinY.Name = "lblMinY";
            this.lblMinY.Size = new System.Drawing.Size(36, 13);
            this.lblMinY.TabIndex = 9;
            this.lblMinY.Text = "min Y:";
            // 
            // lblMaxX
            // 
            this.lblMaxX.AutoSize = true;
            this.lblMaxX.Location = new System.Drawing.Point(11, 63);
            this.lblMaxX.Name = "lblMaxX";
            this.lblMaxX.Size = new System.Drawing.Size(39, 13);
            this.lblMaxX.TabIndex = 8;
            this.lblMaxX.Text = "max X:";
            // 
            // lblMinX
            // 
            this.lblMinX.AutoSize = true;
            this.lblMinX.Location = new System.Drawing.Point(14, 40);
            this.lblMinX.Name = "lblMinX";
            this.lblMinX.Size = new System.Drawing.Size(36, 13);
            this.lblMinX.TabIndex = 7;
            this.lblMinX.Text = "min X:";
            // 
            // txtMaxZ
            // 
            this.txtMaxZ.Location = new System.Drawing.Point(70, 167);
            this.txtMaxZ.Name = "txtMaxZ";
            this.txtMaxZ.Size = new System.Drawing.Size(136, 20);
            this.txtMaxZ.TabIndex = 6;
            // 
            // txtMinZ
            // 
            this.txtMinZ.Location = new System.Drawing.Point(70, 141);
            this.txtMinZ.Name = "txtMinZ";
            this.txtMinZ.Size = new System.Drawing.Size(136, 20);
            this.txtMinZ.TabIndex = 5;
            // 
            // txtMaxY
            // 
            this.txtMaxY.Location = new System.Drawing.Point(70, 115);
            this.txtMaxY.Name = "txtMaxY";
            this.txtMaxY.Size = new System.Drawing.Size(136, 20);
            this.txtMaxY.TabIndex = 4;
            // 
            // txtMinY
            // 
            this.txtMinY.Location = new System.Drawing.Point(70, 89);
            this.txtMinY.Name = "txtMinY";
            this.txtMinY.Size = new System.Drawing.Size(136, 20);
            this.txtMinY.TabIndex = 3;
            // 
            // txtMaxX
            // 
            this.txtMaxX.Location = new System.Drawing.Point(70, 63);
            this.txtMaxX.Name = "txtMaxX";
            this.txtMaxX.Size = new System.Drawing.Size(136, 20);
            this.txtMaxX.TabIndex = 2;
            // 
            // txtMinX
            // 
            this.txtMinX.Location = new System.Drawing.Point(70, 37);
            this.txtMinX.Name = "txtMinX";
            this.txtMinX.Size = new System.Drawing.Size(136, 20);
            this.txtMinX.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Souřadný systém:";
            // 
            // btnSpocitej
            // 
            this.btnSpocitej.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSpocitej.Location = new System.Drawing.Point(9, 392);
            this.btnSpocitej.Name = "btnSpocitej";
            this.btnSpocitej.Size = new System.Drawing.Size(199, 56);
            this.btnSpocitej.TabIndex = 12;
            this.btnSpocitej.Text = "Proveď výpočet";
            this.btnSpocitej.UseVisualStyleBackColor = true;
            this.btnSpocitej.Click += new System.EventHandler(this.btnSpocitej_Click);
            // 
            // chbxPocReseni
            // 
            this.chbxPocReseni.AutoSize = true;
            this.chbxPocReseni.Checked = true;
            this.chbxPocReseni.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxPocReseni.Location = new System.Drawing.Point(7, 93);
            this.chbxPocReseni.Name = "chbxPocReseni";
            this.chbxPocReseni.Size = new System.Drawing.Size(81, 17);
            this.chbxPocReseni.TabIndex = 7;
            this.chbxPocReseni.Text = "poč. řešení";
            this.chbxPocReseni.UseVisualStyleBackColor = true;
            this.chbxPocReseni.CheckedChanged += new System.EventHandler(this.chbxPocReseni_CheckedChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 493);
            this.Controls.Add(this.btnSpocitej);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHlavni);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHlavni;
        private System.Windows.Forms.CheckBox chckBoxNazvy;
        private System.Windows.Forms.CheckBox chckBoxSouradnice;
        private System.Windows.Forms.CheckBox chckBoxObrazekLetadla;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtMaxZ;
        private System.Windows.Forms.TextBox txtMinZ;
        private System.Windows.Forms.TextBox txtMaxY;
        private System.Windows.Forms.TextBox txtMinY;
        private System.Windows.Forms.TextBox txtMaxX;
        private System.Windows.Forms.TextBox txtMinX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblMaxZ;
        private System.Windows.Forms.Label lblMinZ;
        private System.Windows.Forms.Label lblMaxY;
        private System.Windows.Forms.Label lblMinY;
        private System.Windows.Forms.Label lblMaxX;
        private System.Windows.Forms.Label lblMinX;
        private System.Windows.Forms.Button btnNastavitSS;
        private System.Windows.Forms.CheckBox chckBoxKonfElipsa;
        private System.Windows.Forms.Button btnSpocitej;
        private System.Windows.Forms.CheckBox chbxPocReseni;
    }
}
