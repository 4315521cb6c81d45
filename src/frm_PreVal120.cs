/*
 * Checks a fixed-width text file against format 120 and, when it passes, packs it into a
 * password-protected zip with generated names. A Verificar click runs Validar_Datos on the UI
 * thread and then Operation_Thread, which starts a worker thread running Verified_Data. That
 * thread calls Valida_120, which reports each finding through Msg. Msg, SetText and SetAtrrT
 * marshal every control change back to the UI thread through Invoke. The run leaves its results in
 * shared fields (the header line, the header RNC, the error counts and the source path). Later,
 * BtnGuardar_Click uses those fields to build the zip, and Procesar_Error uses them to write the
 * error report.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PreValFormato120
{
    public partial class frm_PreVal120 : Form
    {
        private bool Stopth;

        /// <summary>
        /// Stream from the file dialog. It is closed when another file is picked, when a run ends
        /// and on cancel; the validation itself reads the file by path.
        /// </summary>
        private Stream strm;
        private StringBuilder _Msg;
        /// <summary>
        /// Untrimmed first line of the file. After a clean run it feeds the generated zip and text
        /// names.
        /// </summary>
        private string strEncabezadoArchivo;
        /// <summary>
        /// RNC cut from header characters 4 to 14 (1-based). A non-empty value is required before
        /// the output names are built.
        /// </summary>
        private string strRnc;
        private string strTotalReg;
        /// <summary>
        /// Number of findings in the current run. Valida_120 resets it, and Msg shows it in
        /// lblErrores.
        /// </summary>
        private int CantidadErrores;
        /// <summary>
        /// Detail rows counted by the loop in Valida_120. The last count is compared with the
        /// header's record count.
        /// </summary>
        private double plinea;
        private string strRespuesta;
        private int intContador;
        /// <summary>
        /// Chooses what Procesar_Error reports: true means the lines in txtError, false means the
        /// exception text in strErrorCatch.
        /// </summary>
        private bool bError;
        private string strErrorCatch;
        private int intCantErr;
        private string strArchivoZIP;
        private string strArchivoTXT;
        /// <summary>
        /// Running number for the lines added to txtError. SetText increments it and
        /// Operation_Thread resets it. Procesar_Error prints it as the error count.
        /// </summary>
        private int Count;
        /// <summary>
        /// Path of the validated file. BtnGuardar_Click copies this file into the zip.
        /// </summary>
        private string strPath;

        /// <summary>
        /// intFormato is the first three characters of the format combo, parsed as a number. Only
        /// 120 starts validation.
        /// </summary>
        private int intFormato, intPeriodo;

        private double dbAdelantoITBIS;

        private string strError;

        /// <summary>
        /// Worker thread for Verified_Data. While it is non-null, Operation_Thread starts no new
        /// run.
        /// </summary>
        private Thread thVerificacion;

        // Delegate
        public delegate void SetTextCallback(string text, object objObjeto);
        /// <summary>
        /// Kept in fields so SetText and SetAtrrT can pass them to Invoke when called off the UI
        /// thread.
        /// </summary>
        private SetTextCallback d;
        public delegate void SetValueCallback(bool Value, object objObjeto, string Property);
        private SetValueCallback d2;

        /// <summary>
    /// Opens the dialog to select the file to validate</summary>
    private void txtOpenDialog_Click(object sender, EventArgs e)
        {
            // Hides Guardar so a new file cannot be saved before it has been checked.
            btnGuardar.Visible = false;
            OpenFileDialog1.Title = "Seleccione el archivo por favor";
            OpenFileDialog1.ShowDialog();
        }

        /// <summary>
    /// Keeps the selected file and shows its path</summary>
    private void OpenFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Abre el archivo basado en el nombre en la caja de dialogo en un Stream
            if (strm is not null)
                strm.Close();
            // The dialog only fires FileOk after the user confirms, so the path shown next is
            // always one that was actually chosen.
            strm = OpenFileDialog1.OpenFile();
            txtpath.Text = OpenFileDialog1.FileName;
        }

        /// <summary>
        /// Runs on the worker thread. It disables inputs, validates, re-enables inputs, and then
        /// either builds the output names or produces the error report.
        /// </summary>
        private void Verified_Data()
        {
            try
            {
                SetAtrrT(false, txtRnc, "Enabled");
                SetAtrrT(false, txtPeriodo, "Enabled");
                SetAtrrT(false, txtOpenDialog, "Enabled");
                SetAtrrT(false, btnGuardar, "Enabled");
                SetAtrrT(false, btnVerified, "Enabled");
                SetAtrrT(true, btnCancel, "Enabled");

                SetText("", lblRegAct);
                // The combo holds only the 120 entry, so any other code skips validation and falls
                // straight through to the result handling.
                if (intFormato == 120)
                {
                    SetText("Procesando...", lblRegAct);
                    Valida_120(txtRnc.Text, txtPeriodo.Text, ref intCantErr);
                }

                SetAtrrT(true, txtRnc, "Enabled");
                SetAtrrT(true, txtPeriodo, "Enabled");
                SetAtrrT(true, txtOpenDialog, "Enabled");
                // The period passed Val_Periodo before the thread started, so it parses as a
                // number here. It becomes part of the text file name.
                intPeriodo = int.Parse(txtPeriodo.Text);
                strTotalReg = Strings.Trim(lblTotalR.Text);
                SetAtrrT(true, btnVerified, "Enabled");
                SetAtrrT(false, btnCancel, "Enabled");

                // Clearing the thread reference lets the next Verificar click start a fresh
                // thread.
                thVerificacion = null;
                d = null;
                if (strm is not null)
                    strm.Close();
                // Marks that the report should list the txtError findings rather than a caught
                // exception.
                bError = true;

                strError = txtError.Text;
                // No findings in txtError means the file passed. Only then are the output names
                // built and Guardar shown.
                if (strError.Length == 0)
                {
                    if (Operators.CompareString(strRnc, string.Empty, false) != 0)
                    {
                        dbAdelantoITBIS = 0.00;

                        // The zip name joins encrypted pieces: "S", a literal "2", the header's
                        // first three characters, "1", a dot, and "0000" followed by the header's
                        // last 12 characters (its total field).
                        strArchivoZIP = Encrypt("S") + "2" + Encrypt(strEncabezadoArchivo.Trim().Substring(0, 3)) + Encrypt("1") + "." + Encrypt("0000" + Strings.Right(strEncabezadoArchivo.Trim(), 12));
                        // The text name adds encrypted record count, header RNC, period and a zero
                        // amount to similar pieces, with a literal "8i4" between. Each piece is
                        // encrypted separately, so each contributes its own Base64 block.
                        strArchivoTXT = Encrypt("0000" + Strings.Right(strEncabezadoArchivo.Trim(), 12)) + "8i4" + Encrypt("S") + "." + Encrypt(strEncabezadoArchivo.Trim().Substring(0, 3)) + Encrypt("2") + Encrypt(strTotalReg) + Encrypt(strRnc.Trim()) + Encrypt(Strings.Trim(System.Convert.ToString(intPeriodo))) + Encrypt(System.Convert.ToString(dbAdelantoITBIS));

                        SetAtrrT(true, btnGuardar, "Visible");
                        SetAtrrT(true, btnGuardar, "Enabled");
                        d2 = null;
                        SetText("Proceso Completado", lblRegAct);
                    }
                }
                else
                {
                    // Errors were found: the report file is written at once, and Ver Errores lets
                    // the user reopen it later.
                    Procesar_Error();
                    SetAtrrT(true, btnVerErr, "Visible");
                    SetText("Error...", lblRegAct);
                    d2 = null;
                }

                SetAtrrT(true, btnCancel, "Enabled");
            }
            catch (Exception ex)
            {
                // Cerrar_Thread aborts this thread, and the abort surfaces here with that message.
                // It is ignored so a cancel produces no error report. Any other exception, such as
                // an empty file with no header line, becomes a single-error report built from the
                // exception message.
                if (string.Compare(ex.Message, "Thread was being aborted.") is not 0)
                {
                    strErrorCatch = "Error procesando información: " + ex.Message;
                    intCantErr = 1;
                    Count = Count + 1;
                    bError = false;
                    Procesar_Error();
                }
            }
        }

        /// <summary>
        /// Builds a report: a title, the current time, the error count from Count, and then either
        /// the findings or the caught exception. It writes the report to Informacion.txt in the
        /// application folder and opens that file.
        /// </summary>
        private void Procesar_Error()
        {
            strRespuesta = "El Archivo Contiene Errores";
            strRespuesta += Constants.vbCrLf;
            strRespuesta = strRespuesta + "Fecha/Hora: " + Conversions.ToString(DateAndTime.Now);
            strRespuesta += Constants.vbCrLf;
            strRespuesta = strRespuesta + "Error(es): " + System.Convert.ToString(Count) + Constants.vbCrLf;

            if (bError)
            {
                strRespuesta += Strings.Trim(txtError.Text);
                strRespuesta += Constants.vbCrLf;
            }
            else
            {
                strRespuesta = strRespuesta + Constants.vbCrLf + strErrorCatch;
            }


            FileStream fs = null;
            if (!string.IsNullOrEmpty(strRespuesta))
            {
                try
                {
                    // The old file is deleted first, so opening in Append mode always starts from
                    // an empty file.
                    if (File.Exists(Application.StartupPath + @"\Informacion.txt"))
                        File.Delete(Application.StartupPath + @"\Informacion.txt");

                    fs = new FileStream(Application.StartupPath + @"\Informacion.txt", FileMode.Append, FileAccess.Write);
                    var info = new UTF8Encoding().GetBytes(strRespuesta);
                    fs.Write(info, 0, info.Length);
                    // Process.Start on a .txt path opens it with the program the shell associates
                    // with that extension.
                    Process.Start(Application.StartupPath + @"\Informacion.txt");
                }
                catch (Exception)
                {
                    // Any failure to write or open the report ends in this message instead of an
                    // exception.
                    _ = Interaction.MsgBox("No fue posible generar el archivo de texto con el detalle de los errores", MsgBoxStyle.Information, modGeneral.strNombreProject);
                }
                finally
                {
                    if (fs is not null)
                        fs.Close();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread before the worker starts. It hides the result buttons and clears
        /// the previous findings and counter.
        /// </summary>
        private void Operation_Thread()
        {
            btnVerErr.Visible = false;
            btnGuardar.Visible = false;
            txtError.Text = "";
            Count = 0;

            // Takes the first three characters of the combo text, so "120 - ..." gives 120.
            intFormato = System.Convert.ToInt32(Strings.Mid(Strings.Trim(cbFormato.Text), 1, 3));

            // A running verification is not doubled: a second click while the thread exists does
            // nothing.
            if (thVerificacion is null)
            {
                thVerificacion = new Thread(new ThreadStart(Verified_Data));
                thVerificacion.Start();
            }
        }

        /// <summary>
        /// Used by Cancelar and on form close. It aborts the worker, drops the cached delegates and
        /// closes the selected file's stream.
        /// </summary>
        private void Cerrar_Thread()
        {
            try
            {
                if (thVerificacion is not null)
                    thVerificacion.Abort();
                thVerificacion = null;
                d = null;
                d2 = null;
                if (strm is not null)
                {
                    strm.Close();
                    strm = null;
                }
            }
            catch (Exception ex)
            {
                _ = Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, modGeneral.strNombreProject);
            }
        }

        /// <summary>
        /// Sets Enabled or visibility on any control by late binding. Off the UI thread it
        /// re-invokes itself through Invoke, so the set always runs on the thread that owns the
        /// control.
        /// </summary>
        private void SetAtrrT(bool Value, object objObjeto, string Property)
        {
            if (InvokeRequired)
            {
                d2 = new SetValueCallback(SetAtrrT);
                _ = Invoke(d2, new object[] { Value, objObjeto, Property });
            }
            else if (string.Compare(Property, "Enabled") is 0)
            {
                // Any Property value other than "Enabled" falls to the branch below and sets
                // visibility.
                NewLateBinding.LateSet(objObjeto, null, "Enabled", new object[] { Value }, null, null);
            }
            else
            {
                NewLateBinding.LateSet(objObjeto, null, "visible", new object[] { Value }, null, null);
            }
        }

        /// <summary>
        /// Writes text to a control and marshals to the UI thread when needed. The control's type
        /// name picks the behaviour: a Label is overwritten, a TextBox gets a numbered line
        /// appended, and anything else has its Value set.
        /// </summary>
        private void SetText(string text, object objObjeto)
        {
            if (System.Convert.ToBoolean(NewLateBinding.LateGet(objObjeto, null, "InvokeRequired", new object[] { }, null, null, null)))
            {
                d = new SetTextCallback(SetText);
                _ = Invoke(d, new object[] { text, objObjeto });
            }
            else if (string.Compare(objObjeto.GetType().Name, "Label") is 0)
            {
                NewLateBinding.LateSet(objObjeto, null, "Text", new object[] { text }, null, null);
            }
            else if (string.Compare(objObjeto.GetType().Name, "TextBox") is 0)
            {
                // Each appended line is numbered from Count. For example, the third message
                // becomes "3. text" followed by CR LF, so Count always equals the number of lines
                // in txtError for the run.
                Count = Count + 1;
                NewLateBinding.LateSet(objObjeto, null, "Text", new object[] { Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(NewLateBinding.LateGet(objObjeto, null, "Text", new object[] { }, null, null, null), Count), ". "), text), Constants.vbCrLf) }, null, null);
            }
            else
            {
                NewLateBinding.LateSet(objObjeto, null, "Value", new object[] { text }, null, null);
            }
        }

        private void btnVerified_Click(object sender, EventArgs e)
        {
            // The worker thread starts only when every input check passes.
            if (Validar_Datos())
                Operation_Thread();
        }

        /// <summary>
    /// Encrypt Data method key</summary>
    /// <param name="strText">Text to encrypt</param>
    private static string Encrypt(string strText)
        {
            // Initialization vector for the DES encryptor below.
            byte[] byKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            string strEncrypt = default;

            try
            {
                // The DES key is the UTF-8 bytes of the first eight characters of this string.
                var key = System.Text.Encoding.UTF8.GetBytes(Strings.Left("REPLACE_WITH_KEY", 8));

                var des = new System.Security.Cryptography.DESCryptoServiceProvider();
                var ms = new MemoryStream();
                var cs = new System.Security.Cryptography.CryptoStream(ms, des.CreateEncryptor(key, byKey), System.Security.Cryptography.CryptoStreamMode.Write);

                var inputByteArray = System.Text.Encoding.UTF8.GetBytes(strText);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                // The cipher bytes are Base64-encoded, then characters that cannot appear in a
                // Windows file name are swapped for "@dg…" tokens. Comprime reverses the same
                // swap.
                strEncrypt = System.Convert.ToBase64String(ms.ToArray());

                strEncrypt = Strings.Replace(strEncrypt, "/", "@dgrs", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @"\", "@dgls", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @":", "@dgpu", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @"*", "@dga", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @"?", "@dgq", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @"""", "@dgc", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @"<", "@dgma", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @">", "@dgme", 1, -1, CompareMethod.Binary);
                strEncrypt = Strings.Replace(strEncrypt, @"|", "@dgpi", 1, -1, CompareMethod.Binary);
            }
            catch (Exception ex)
            {
                // On failure the exception message is returned in place of the cipher text, and
                // the caller uses it like any other piece.
                strEncrypt = ex.Message;
            }

            return strEncrypt;
        }

        /// <summary>
        /// Restores the idle state of the buttons before aborting the worker.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            SetText("Proceso Cancelado", lblRegAct);
            SetAtrrT(true, txtRnc, "Enabled");
            SetAtrrT(true, txtPeriodo, "Enabled");
            SetAtrrT(true, txtOpenDialog, "Enabled");
            SetAtrrT(true, btnVerified, "Enabled");
            SetAtrrT(false, btnGuardar, "Enabled");
            SetAtrrT(false, btnGuardar, "Visible");
            SetAtrrT(false, btnCancel, "Enabled");
            Cerrar_Thread();
        }

        /// <summary>
        /// Checks the inputs in order and stops at the first failure, which is shown in a message
        /// box. It also resets the error label to 0 before a new run.
        /// </summary>
        private bool Validar_Datos()
        {
            string st = "";
            bool bolResp = true;

            SetText("0", lblErrores);
            if (string.IsNullOrEmpty(txtRnc.Text.Trim()))
            {
                _ = Interaction.MsgBox("Debe digitar el Rnc/Cédula", MsgBoxStyle.Exclamation, modGeneral.strNombreProject);
                txtRnc.Focus();
                bolResp = false;
            }
            else if (!Versioned.IsNumeric(txtRnc.Text))
            {
                _ = Interaction.MsgBox("El Rnc/Cédula debe ser numerico", MsgBoxStyle.Exclamation, modGeneral.strNombreProject);
                txtRnc.Focus();
                bolResp = false;
            }
            else if (string.IsNullOrEmpty(txtPeriodo.Text.Trim()))
            {
                _ = Interaction.MsgBox("Debe digitar el Periodo Desde", MsgBoxStyle.Exclamation, modGeneral.strNombreProject);
                txtPeriodo.Focus();
                bolResp = false;
            }
            else if (string.IsNullOrEmpty(txtPeriodo.Text.Trim()) && !Versioned.IsNumeric(txtPeriodo.Text))
            {
                _ = Interaction.MsgBox("El Periodo Desde debe ser numerico", MsgBoxStyle.Exclamation, modGeneral.strNombreProject);
                txtPeriodo.Focus();
                bolResp = false;
            }
            else if (!Val_Periodo(txtPeriodo.Text, txtPeriodo, ref st))
            {
                _ = Interaction.MsgBox(st, MsgBoxStyle.Exclamation, modGeneral.strNombreProject);
                bolResp = false;
            }
            else if (string.IsNullOrEmpty(txtpath.Text.Trim()))
            {
                _ = Interaction.MsgBox("Debe incluir el archivo para enviar", MsgBoxStyle.Exclamation, modGeneral.strNombreProject);
                txtOpenDialog.Focus();
                bolResp = false;
            }

            return bolResp;
        }

        /// <summary>
        /// Validates the file. The first line is a 44-character header: code 0-2, RNC 3-13, period
        /// 14-19, record count 20-31, total tax 32-43. Each following line is a 32-character
        /// detail: id 0-10, id type 11, date 12-19, amount 20-31. Every finding goes through Msg,
        /// and checking continues after most of them.
        /// </summary>
        private void Valida_120(string RncCedula, string Periodo, ref int IntCantErr)
        {
            string[] vLinea;
            int intCantLinea = 0; // Se utiliza para validar la cantidad de registros que tiene el archivo
            string strLongFila;
            long intCantreg;
            string strCodInfo;
            string strRncArchivo;
            string strPeriodo;
            string strCantReg;
            long intCantRegistros;
            string strTotalImpuesto;
            string strR = "";
            string[] arrDatos;
            StreamReader DATOS;

            strPath = "";
            plinea = 0.0;
            double dTotalImpuesto;
            double vTotalRet = 0.0;

            // Non-blank lines, including the header, are counted only for display in lblTotalR.
            // The record count check uses plinea instead.
            vLinea = File.ReadAllLines(Strings.Trim(txtpath.Text));
            foreach (var vLinea1 in vLinea)
            {
                if (!string.IsNullOrEmpty(vLinea1.Trim()))
                    intCantLinea = intCantLinea + 1;
            }

            strPath = txtpath.Text;
            DATOS = new StreamReader(Strings.Trim(txtpath.Text));
            DATOS.Close();
            arrDatos = new string[6];
            CantidadErrores = 0;
            SetText(System.Convert.ToString(intCantLinea), lblTotalR);

            // An empty file has no element 0, so the index throws here and Verified_Data turns it
            // into a single-error report.
            strLongFila = Strings.Trim(vLinea[0]);
            strEncabezadoArchivo = vLinea[0];
            strRnc = Strings.Mid(strLongFila, 4, 11).Trim();
            // A header of the wrong length is reported, and then no field or detail line is
            // checked.
            if (strLongFila.Length != 44)
            {
                Msg("Encabezado:La Longitud del encabezado :(" + System.Convert.ToString(strLongFila.Length) + "), Debe Tener 44 caracteres ");
            }
            else
            {
                strCodInfo = strLongFila.Substring(0, 3);
                strRncArchivo = strLongFila.Substring(3, 11);
                strPeriodo = strLongFila.Substring(14, 6);
                strCantReg = strLongFila.Substring(20, 12);
                strTotalImpuesto = strLongFila.Substring(32, 12);

                if (string.Compare(strCodInfo, "120") is not 0)
                {
                    Msg("Encabezado:Codigo Inf. en el Archivo:(" + strCodInfo + "), No Corresponde al requerido ->120");
                    // A wrong format code stops validation here, so no detail line is checked.
                    return;
                }

                if (!RncValido(strRncArchivo))
                    Msg("Encabezado:RNC/Cedula:(" + strRncArchivo + "),  NO es valido");

                // The typed RNC is compared as entered. Only the file field is trimmed, so spaces
                // typed in the box count as a mismatch.
                if (string.Compare(Strings.Trim(strRncArchivo), RncCedula) is not 0)
                    Msg("Encabezado:RNC/Cedula:(" + strRncArchivo + "), NO Coincide con el Usuario digitado");

                if (!ValidaFecha(strPeriodo, "yyyyMM"))
                    Msg("Encabezado:Periodo:(" + strPeriodo + "), NO es valido");

                if (!NumeroValido(strCantReg, 12))
                    Msg("Encabezado:Cantidad Registros:(" + strCantReg + "), NO es un numero valido");

                if (!NumeroValido(strTotalImpuesto, 12))
                    Msg("Encabezado:Total Impuesto:(" + strTotalImpuesto + "), NO es un numero valido");

                if (string.Compare(strPeriodo, Periodo) is not 0)
                    Msg("Encabezado:Periodo Digitado:(" + Periodo + "), NO conincide con el especificado en el archivo (" + strPeriodo + ")");

                // Starts at index 1 to skip the header.
                for (long intIndFila = 1L, loopTo = checked(vLinea.Length - 1L); intIndFila <= loopTo; intIndFila++)
                {
                    plinea += 1.0;
                    strLongFila = Strings.RTrim(vLinea[(int)intIndFila]);
                    // Lines are right-trimmed first, so trailing spaces do not affect the
                    // 32-character check.
                    if (strLongFila.Length != 32)
                    {
                        if (Strings.Len(strLongFila) > 0)
                        {
                            Msg("Detalle:Linea: " + System.Convert.ToString(plinea) + ":la cantidad de caracteres:(" + System.Convert.ToString(Strings.Len(strLongFila)) + "), No es la Requerida : 32 " + System.Convert.ToString(Strings.Len(strLongFila)));
                        }
                        else
                        {
                            // A blank line ends the detail section. The count is undone so the
                            // blank line is not treated as a record, and any lines after it are
                            // never checked.
                            plinea -= 1.0;
                            break;
                        }

                    }
                    else
                    {
                        arrDatos[0] = strLongFila.Substring(0, 11);
                        arrDatos[1] = strLongFila.Substring(11, 1);
                        arrDatos[2] = strLongFila.Substring(12, 8);
                        arrDatos[3] = strLongFila.Substring(20, 12);

                        try
                        {
                            // The id type must be a digit from 1 to 4. A non-numeric character
                            // throws FormatException, which the catch below reports.
                            if (!string.IsNullOrEmpty(arrDatos[1].Trim()) && System.Convert.ToInt64(arrDatos[1].Trim()) <= 4L && System.Convert.ToInt64(arrDatos[1].Trim()) != 0L)
                            {
                                // Only types 1 and 2 get their id checked by check digit and
                                // length. Types 3 and 4 are accepted as they are.
                                if (System.Convert.ToInt64(arrDatos[1].Trim()) == 1L | System.Convert.ToInt64(arrDatos[1].Trim()) == 2L)
                                {
                                    if (!RncValido(arrDatos[0]))
                                    {
                                        Msg("Detalle:Linea: " + System.Convert.ToString(plinea) + ":RNC/Cedula: (" + arrDatos[0] + "), NO es valido ");
                                    }
                                    else if (!TipoIdentificacionValido(System.Convert.ToChar(arrDatos[1]), arrDatos[0], ref strR))
                                    {
                                        Msg("Detalle:Linea: " + System.Convert.ToString(plinea) + ": " + strR + ": (" + arrDatos[0] + "), NO es valido para el Tipo de Identificación (" + arrDatos[1] + ")");
                                    }
                                }
                            }
                            else
                            {
                                Msg("Detalle:Linea: " + System.Convert.ToString(plinea) + ":Tipo de Identificación: (" + arrDatos[1] + "), NO es valido ");
                            }
                        }
                        catch (FormatException ex)
                        {
                            Msg("Detalle:Linea: " + System.Convert.ToString(plinea) + ":Formato incorrecto  " + ex.Message);
                        }
                        catch (Exception)
                        {
                            Msg("Detalle:Linea: " + System.Convert.ToString(plinea) + ":Tipo de Identificación: (" + arrDatos[1] + "), NO es valido ");
                        }

                        if (!ValidaFecha(arrDatos[2], "yyyyMMdd"))
                            Msg("Detalle:Linea:" + System.Convert.ToString(plinea) + ": Fecha:(" + arrDatos[2] + "),NO Valida");

                        if (!string.IsNullOrEmpty(strPeriodo.Trim()))
                        {
                            // The date's first six characters must equal the header period. For
                            // example, a header period of yyyyMM only accepts detail dates that
                            // begin with those same six digits.
                            if (string.Compare(Strings.Left(arrDatos[2].Trim(), 6), strPeriodo.Trim()) is not 0)
                                Msg("Detalle:Linea:" + System.Convert.ToString(plinea) + ": El Año/Mes de Fecha de Transaccion:(" + arrDatos[2] + "),no esta dentro del periodo (" + strPeriodo + ")");
                        }

                        if (!NumeroValido(arrDatos[3], 12))
                        {
                            Msg("Detalle:Linea:" + System.Convert.ToString(plinea) + " Monto:(" + arrDatos[3] + "), NO valido ");
                        }
                        else
                        {
                            // Only amounts that pass the 12-character check are added, so a bad
                            // line also makes the total mismatch below.
                            vTotalRet += System.Convert.ToDouble(arrDatos[3]) ;
                        }
                    }
                }

                intCantRegistros = System.Convert.ToInt64(plinea);
                intCantreg = System.Convert.ToInt64(strCantReg);
                if (intCantRegistros != intCantreg)
                    Msg("Encabezado:Cantidad de Registros en el Archivo:(" + strCantReg + "), NO Coincide con la Cantidad Calculada:(" + System.Convert.ToString(plinea) + ").");

                // Both sides are rounded to two decimals before comparing, so small floating-point
                // sums from many amounts do not cause false mismatches.
                dTotalImpuesto = Math.Round(System.Convert.ToDouble(strTotalImpuesto), 2);
                vTotalRet = Math.Round(vTotalRet, 2);
                if (dTotalImpuesto != vTotalRet)
                    Msg("Encabezado:Total de Impuesto en el Archivo:(" + System.Convert.ToString(dTotalImpuesto) + "), NO Coincide con el Total de Impuesto Calculado del detalle:(" + System.Convert.ToString(vTotalRet) + ").");
            }
        }

        /// <summary>
        /// Each call counts the error, updates the counter label and appends the text as the next
        /// numbered line in txtError.
        /// </summary>
        private void Msg(string pMsg)
        {
            CantidadErrores = CantidadErrores + 1;
            SetText(System.Convert.ToString(CantidadErrores), lblErrores);
            SetText(pMsg, txtError);
        }

        private bool FechaValida(string strFecha)
        {
            if (ValidaFecha(strFecha, "yyyyMMdd"))
                return true;
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Parses Fecha exactly in format. It returns false on a parse failure, on a date after
        /// now, or on a year earlier than the cutoff below. For "yyyyMM" the parsed date is the
        /// first day of that month.
        /// </summary>
        private bool ValidaFecha(string Fecha, string format)
        {
            try
            {
                var dtInfo = new System.Globalization.DateTimeFormatInfo();
                dtInfo.ShortDatePattern = format;
                var dtDate = DateTime.ParseExact(Fecha, format, dtInfo);
                var dtnow = DateAndTime.Now;
                if (DateTime.Compare(dtDate, dtnow) > 0)
                {
                    return false;
                }
                else if (DateAndTime.Year(dtDate) < 2004)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accepts 9 to 11 digits whose last digit equals the check digit computed from the others.
        /// A 10-digit value gives a 9-character prefix, for which 0 is returned, so it passes only
        /// when its last digit is 0.
        /// </summary>
        private bool RncValido(object strRnc)
        {
            string rnc = Strings.Trim(System.Convert.ToString(strRnc));
            string Digito;
            if (rnc.Length < 9 | !Versioned.IsNumeric(rnc) | rnc.Length > 11)
            {
                return false;
            }
            else
            {
                Digito = Strings.Right(rnc, 1);
                if (!Versioned.IsNumeric(Digito))
                {
                    return false;
                }
                else if (GenDV_Para_Republica_Dominicana(Strings.Left(rnc, Strings.Len(rnc) - 1)) != System.Convert.ToDouble(Digito))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Computes the check digit for an 8-digit or 10-digit prefix and returns 0 for any other
        /// length.
        /// </summary>
        private int GenDV_Para_Republica_Dominicana(string rif)
        {
            byte i;
            double sumaParcial;
            string valor;
            int prod;
            int factor;

            // Ej 131368919
            factor = 0;
            valor = "";
            prod = 0;
            if (Strings.Len(rif) == 8)
            {
                // Weights for the 8-digit case. For example, 12345678 gives 7+18+24+24+25+24+21+16
                // = 159. 159 - 14×11 leaves 5, so the digit is 11-5 = 6 and 123456786 passes.
                valor = "79865432";
                for (i = 1; i <= 8; i++)
                    factor = (int)Math.Round(factor + Conversions.ToDouble(Strings.Mid(rif, i, 1)) * Conversions.ToDouble(Strings.Mid(valor, i, 1)));
                sumaParcial = factor / 11.0;
                prod = (int)Math.Round(factor - Conversion.Int(sumaParcial) * 11.0);
                // Remainders 0 and 1 would make 11-prod equal 11 or 10, so they are mapped to 2
                // and 1 to keep a single digit.
                if (prod == 0)
                {
                    return 2;
                }
                else if (prod == 1)
                {
                    return 1;
                }
                else
                {
                    return 11 - prod;
                }
            }
            else if (Strings.Len(rif) == 10)
            {
                // Weights 1 and 2 alternate. A product above 9 adds its two digits instead: 6×2 =
                // 12 adds 1+2.
                valor = "1212121212";
                for (i = 1; i <= 10; i++)
                {
                    prod = (int)Math.Round(System.Convert.ToDouble(Strings.Mid(rif, i, 1)) * System.Convert.ToDouble(Strings.Mid(valor, i, 1)));
                    factor = Conversions.ToInteger(Operators.AddObject(factor + System.Convert.ToDouble(Strings.Mid(Conversions.ToString(prod), 1, 1)), Interaction.IIf(prod > 9, Strings.Mid(Conversions.ToString(prod), 2, 1), 0)));
                }

                // Rounds factor to the nearest ten, then moves up a ten if that fell below factor.
                // For example, 1234567890 sums to 47, which rounds to 50, giving a digit of 3.
                // Math.Round rounds halves to even, so 25 gives 20, then 30, then 5.
                sumaParcial = (int)Math.Round((double)factor / 10) * 10;
                if (sumaParcial < factor)
                    sumaParcial = sumaParcial + 10;
                return (int)Math.Round(sumaParcial - factor);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// True only for a trimmed value of exactly plongitud characters that is numeric, ends in a
        /// digit and has no comma. A decimal point is allowed, so "000001500.00" passes for 12.
        /// </summary>
        private bool NumeroValido(string pNumero, int plongitud)
        {
            pNumero = Strings.Trim(pNumero);
            if (Strings.Len(pNumero) == 0)
                return false;
            // Takes the last character after trimming, so a trailing sign or point makes the value
            // fail.
            string strultdigito = pNumero.Trim().Substring(checked(Strings.Len(pNumero) - 1), 1);
            if (!Versioned.IsNumeric(pNumero) | !(Strings.Len(Strings.Trim(pNumero)) == plongitud) | !Versioned.IsNumeric(strultdigito) | pNumero.IndexOf(",") > -1)
            {
                return false;
            }

            return true;
        }

        private void frm_PreVal120_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any running worker and releases the file stream before the form closes.
            Cerrar_Thread();
        }

        /// <summary>
    /// Guarda el formato en la ruta especifica 
    /// </summary>
    private void BtnGuardar_Click(object sender, EventArgs e)
        {
            var save = new SaveFileDialog();
            string filepath;
            try
            {
                // Removes any leftover copy in the application folder from an earlier save, so the
                // File.Copy below does not fail on an existing file.
                if (File.Exists(Application.StartupPath + @"\" + strArchivoTXT))
                    File.Delete(Application.StartupPath + @"\" + strArchivoTXT);

                // The file is zipped from its original path, so it must still exist when Guardar
                // is clicked.
                if (File.Exists(strPath))
                {
                    save.Filter = "RAR Files(*.rar)|*.zip";
                    save.InitialDirectory = @"C:\";
                    save.FileName = strArchivoZIP + ".zip";
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        // The source is copied under the generated text name so the zip entry
                        // takes that name.
                        File.Copy(strPath, Application.StartupPath + @"\" + strArchivoTXT);

                        Comprime(Application.StartupPath + @"\" + strArchivoZIP + ".zip", strArchivoTXT, Application.StartupPath + @"\" + strArchivoTXT, strArchivoZIP);

                        filepath = save.FileName;
                        if (File.Exists(filepath))
                            File.Delete(filepath);
                        // The zip is built in the application folder and then moved to the chosen
                        // path. An existing file there is deleted first, because File.Move does
                        // not overwrite.
                        File.Move(Application.StartupPath + @"\" + strArchivoZIP + ".zip", filepath);
                        _ = Interaction.MsgBox("El formato fue grabado en la ruta: " + filepath, MsgBoxStyle.OkOnly);
                    }

                    // The temporary copy is removed whether or not the user confirmed the dialog.
                    if (File.Exists(Application.StartupPath + @"\" + strArchivoTXT))
                        File.Delete(Application.StartupPath + @"\" + strArchivoTXT);
                }
                else
                {
                    throw new FileNotFoundException();
                }
            }
            catch (FileNotFoundException ex)
            {
                _ = Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, modGeneral.strNombreProject);
            }
            catch (Exception ex)
            {
                _ = Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, modGeneral.strNombreProject);
            }
        }

        /// <summary>
        /// Writes one file into a new zip at compression level 7, named pNombre plus ".txt". The
        /// password is taken from the readable form of the zip name.
        /// </summary>
        private void Comprime(string pNombreZip, string pNombre, string pNombreFull, string OnlyNombreZIP)
        {
            var zipOutputStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(pNombreZip));
            zipOutputStream.SetLevel(7);
            var streamObj = File.OpenRead(pNombreFull);
            // The whole file is read into memory in one call, and its length is assumed to fit in
            // an int.
            var buffer = new byte[(int)streamObj.Length];
            _ = streamObj.Read(buffer, 0, buffer.Length);
            var entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(pNombre + ".txt");
            // Undoes the file-name token swap done in Encrypt, giving back the plain Base64 text
            // of the zip name.
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgrs", "/", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgls", @"\", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgpu", @":", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dga", "*", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgq", "?", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgc", @"""", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgma", "<", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgme", ">", 1, -1, CompareMethod.Binary);
            OnlyNombreZIP = Strings.Replace(OnlyNombreZIP, "@dgpi", "|", 1, -1, CompareMethod.Binary);
            // The password is the 10 characters starting at position 58 (1-based) of the restored
            // name. The same name always gives the same password.
            zipOutputStream.Password = Strings.Mid(OnlyNombreZIP, 58, 10);

            zipOutputStream.PutNextEntry(entry);
            zipOutputStream.Write(buffer, 0, buffer.Length);
            // Finish writes the zip's central directory. Without it the archive could not be
            // opened.
            zipOutputStream.Finish();
            zipOutputStream.Close();
            streamObj.Close();
        }

        private void btnVerErr_Click(object sender, EventArgs e)
        {
            // Rebuilds the report from the current txtError contents and error count, then opens
            // it again.
            Procesar_Error();
        }

        /// <summary>
        /// Returns 0 for text that is not numeric instead of throwing.
        /// </summary>
        private double CDoble(string pstr)
        {
            if (!Versioned.IsNumeric(pstr))
                return 0.0;
            else
                return System.Convert.ToDouble(pstr);
        }

        /// <summary>
        /// True when the first character is a letter and characters 2 to 19 are all digits. A
        /// one-character input fails the second test, because there is no digit to match.
        /// </summary>
        public bool Valida_Caracteres(string strIn)
        {
            bool b = true;
            if (!Regex.IsMatch(Strings.Mid(strIn, 1, 1), "^[a-zA-Z]$"))
                b = false;
            else if (!Regex.IsMatch(Strings.Mid(strIn, 2, 18), "^\\d+$"))
                b = false;

            return b;
        }

        /// <summary>
        /// Sets strErr to a label for the id type, which is used in the detail message. Type 1 must
        /// be a 9-character number and type 2 an 11-character number. Any other type is accepted.
        /// </summary>
        private bool TipoIdentificacionValido(char strTBien, string prnc, ref string strErr)
        {
            bool bolResp = true;
            switch (strTBien)
            {
                case '1':
                    {
                        strErr = "El Rnc";
                        break;
                    }

                case '2':
                    {
                        // The label for type 2 is set only when the id has 11 characters.
                        // Otherwise strErr keeps whatever the caller passed in.
                        if (prnc.Trim().Length == 11)
                            strErr = "La Cédula";
                        break;
                    }

                case '3':
                    {
                        strErr = "El Pasaporte";
                        break;
                    }

                case '4':
                    {
                        strErr = " Otro documento";
                        break;
                    }
            }

            if (strTBien == '1' | strTBien == '2')
            {
                switch (strTBien)
                {
                    case '1':
                        {
                            if (prnc.Trim().Length != 9)
                            {
                                bolResp = false;
                            }
                            else if (!NumeroValido(prnc.Trim(), prnc.Trim().Length))
                            {
                                bolResp = false;
                            }

                            break;
                        }

                    case '2':
                        {
                            if (prnc.Trim().Length != 11)
                            {
                                bolResp = false;
                            }
                            else if (!NumeroValido(prnc.Trim(), prnc.Trim().Length))
                            {
                                bolResp = false;
                            }

                            break;
                        }
                }
            }
            else
            {
                bolResp = true;
            }

            return bolResp;
        }

        /// <summary>
        /// Accepts only 1 or 2.
        /// </summary>
        private bool T_Identif(int Val)
        {
            bool b = true;
            if (Val > 2 | Val < 1)
                b = false;

            return b;
        }

        /// <summary>
        /// Five or more characters are checked as yyyyMM, and fewer as yyyy. On failure it fills
        /// strErr with an example built from the current year and moves focus back to the box.
        /// </summary>
        private bool Val_Periodo(string strPeriodo, TextBox objText, ref string strErr)
        {
            bool b = true;
            if (Strings.Len(Strings.Trim(objText.Text)) >= 5)
            {
                if (!ValidaFecha(objText.Text, "yyyyMM"))
                {
                    strErr = "Periodo incorrecto ej. (" + System.Convert.ToString(DateAndTime.Now.Year) + "02)";
                    objText.Focus();
                    b = false;
                }
            }
            else if (!ValidaFecha(objText.Text, "yyyy"))
            {
                strErr = "Periodo incorrecto ej. (" + System.Convert.ToString(DateAndTime.Now.Year) + ")";
                objText.Focus();
                b = false;
            }

            return b;
        }

        // esta funcion nos regresa false si el caracter que introdujo es inválido

        public bool Valida_CaracEspe(string strIn)
        {
            bool b = true;
            if (Regex.IsMatch(strIn, @"[(,)\(-)\(@)\(!)\(#)\($)\(%)\(^)\(&)\(*)\())\(()\(:)\(?)\(<)\(>)\(|)]"))
                b = false;

            return b;
        }

        /// <summary>
        /// Accepts lengths from 1 to 45 characters.
        /// </summary>
        private bool RazonSocial(string Val)
        {
            bool b = true;
            if (Strings.Len(Val) > 45 | Strings.Len(Val) <= 0)
                b = false;

            return b;
        }

        /// <summary>
        /// Accepts values from 1 to 11.
        /// </summary>
        private bool Divisas(int Val)
        {
            bool b = true;
            if (Val > 11 | Val < 1)
                b = false;

            return b;
        }

        private void Visible_False()
        {
            lblPeriodo.Visible = true;
            txtPeriodo.Visible = true;
        }

        private void Visible_True()
        {
            lblPeriodo.Visible = true;
            txtPeriodo.Visible = true;
        }

        /// <summary>
        /// Clears the RNC, period and file path boxes.
        /// </summary>
        private void Clear_Text()
        {
            txtRnc.Text = "";
            txtPeriodo.Text = "";
            txtpath.Text = "";
        }

        private void lblTotalR_Click(object sender, EventArgs e)
        {
        }

        private void lblVersion_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
    /// Vrify form load to put the application version in label.
    /// </summary>
    private void frm_PreVal120_Load(object sender, EventArgs e)
        {
            // Shows the product version from the assembly in place of the designer placeholder
            // text.
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
