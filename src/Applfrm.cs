/*
 * Lets the user create a new application by name. The shared parameter row in
 * classAL202.XML_params is stamped with that name and an unlocked flag, then written as
 * Config\Aplicaciones\<name>.xml, after which parameters are reread from that folder. Load sets
 * the language texts and clears the static cerrada flag, and FormClosed sets it again. The
 * button's messages come from LenguajeSet, so Load must run before a click can show them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.ComponentModel;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AL204
{
	public class Applfrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Built in the constructor from the executable's folder; application files live in its
		/// Aplicaciones subfolder.
		/// </summary>
		private string configPath;			// path del directorio donde se guardan las aplicaciones
		private Label label1;
		private Button btnNew;
		private string _cabecera;
		private string _title;
		private string _msgOk;
		private string _msgError;
		private TextBox txtName;
		/// <summary>
		/// Static, so it can be read without an instance of the form; it is false from Load until
		/// FormClosed.
		/// </summary>
		public static bool cerrada = true;			// true: forma cerrada - false: forma abierta
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Applfrm()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			configPath = Application.StartupPath + "\\Config";
		}


		private void Applfrm_Load(object sender, EventArgs e)
		{
			LenguajeSet();
			cerrada = false;
		}

		private void Applfrm_FormClosed(object sender, FormClosedEventArgs e)
		{
			cerrada = true;
		}

		//*********************************************************
		//*********************************************************
		#region Botón NEW
		private void btnNew_Click(object sender, EventArgs e)
		{
			string name = txtName.Text;
			// An empty name would write a nameless application file.
			if (name == "")
			{
				MessageBox.Show(_msgError);
				return;
			}
			try
			{
				classAL202.XML_params.Tables[0].Rows[0][32] = "false";		// Indica que la aplicación no está bloqueada
				// y por lo tanto parámetros como Incdes temperatura o calibración se puden modificar
				// sólo si el supervisor ha desbloqueado la aplicación.
				classAL202.XML_params.Tables[0].Rows[0][33] = name;
				// Column 33 holds the application name and is also the file name, used exactly as
				// typed. WriteXml replaces a file of the same name, and characters not allowed in
				// a path throw into the catch below.
				classAL202.XML_params.WriteXml(configPath + "\\Aplicaciones\\" + name + ".xml");
				// Passes the folder, not the new file, so the reread covers the applications
				// directory as a whole.
				classAL202.Read_params_from_disk(configPath + "\\Aplicaciones");
				// The form closes only after both the write and the reread succeed; on failure it
				// stays open so another name can be tried.
				MessageBox.Show(_msgOk);
				Close();
			}
			catch
			{
				// Restores the active application, renamed above before the write failed.
				classAL202.Read_params_from_disk(configPath + "\\Aplicaciones");
				MessageBox.Show(_msgError);
			}
		}
		#endregion
		//*********************************************************
		//*********************************************************
		#region Asignación textos en diversos idiomas
		private void LenguajeSet()
		{
			// Only Español and English are handled, in two independent checks; with any other
			// language the designer texts remain.
			if (classAL202.parametros.leng == classAL202.Lenguaje.Español)
			{
				this.Text = "Formulario de gestión de aplicaciones";
				label1.Text = "Escriba el nombre de la nueva aplicación";
				_msgOk = "La Aplicación ha sido creada con éxito";
				_msgError = "Nombre no válido, no se pudo crear la Aplicación";
			}
			if (classAL202.parametros.leng == classAL202.Lenguaje.English)
			{
				this.Text = "Application management form";
				label1.Text = "Type the name of the new application";
				_msgOk = "The application has been created successfully";
				_msgError = "Invalid name, colud not create the Application";
			}



		}
		#endregion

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

		#region Código generado por el Diseñador de Windows Forms
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.btnNew = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(299, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Escriba el Nombre de la nueva Aplicación";
			// 
			// btnNew
			// 
			this.btnNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNew.Location = new System.Drawing.Point(361, 17);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(127, 41);
			this.btnNew.TabIndex = 2;
			this.btnNew.Text = "Crear";
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(15, 38);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(316, 20);
			this.txtName.TabIndex = 3;
			// 
			// Applfrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(529, 81);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.Name = "Applfrm";
			this.Text = "Formulario de gestión de Aplicaciones";
			this.Load += new System.EventHandler(this.Applfrm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Applfrm_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
