/*
 * Drives the verification window end to end: each test writes fixed-width input files into a
 * private temp directory, fills the window's fields, clicks its buttons, then reads labels, text
 * boxes and private fields back. Non-public members are reached through small reflection helpers.
 * Verification runs on its own thread, so the helpers keep pumping window messages until that
 * thread ends, while a timer closes every modal message box and records its text. Header and
 * detail lines come from two builders whose widths match the layout the checks enforce, so each
 * test changes one field to provoke one expected message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace PreValFormato120.Tests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets a fresh window, box list,
    /// timer and temp directory, and Dispose tears them down afterwards.
    /// </summary>
    public class frm_PreVal120Tests : IDisposable
    {
        const string Rnc = "131368913";
        /// <summary>
        /// Last month as yyyyMM, taken from the clock when the class loads, so the declared period
        /// is always the month before the run.
        /// </summary>
        static readonly string Periodo = DateTime.Now.AddMonths(-1).ToString("yyyyMM");
        /// <summary>
        /// Day 15 of that month, a transaction date that lies inside the declared period.
        /// </summary>
        static readonly string Fecha = Periodo + "15";

        /// <summary>
        /// A consistent file: the header declares 2 details totalling 1000.00 + 750.75 = 1750.75,
        /// matching the two detail lines, and the window counts all 3 lines.
        /// </summary>
        static readonly string[] Valido =
        {
            Header(Rnc, Periodo, "000000000002", "000001750.75"),
            Detalle(Rnc, '1', Fecha, "000001000.00"),
            Detalle("00100000009", '2', Fecha, "000000750.75"),
        };

        // Count and total that do not match the one detail line: two faults
        static readonly string[] ConFaltas =
        {
            Header(Rnc, Periodo, "000000000002", "000001750.75"),
            Detalle(Rnc, '1', Fecha, "000001000.00"),
        };

        /// <summary>
        /// Each test works on this one window; it is shown in the constructor and closed in
        /// Dispose.
        /// </summary>
        readonly frm_PreVal120 form = new frm_PreVal120();
        /// <summary>
        /// Texts of the message boxes closed so far, in the order they appeared.
        /// </summary>
        readonly List<string> boxes = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the window thread only while messages are pumped, which a
        /// modal box's own loop and Application.DoEvents both do.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public frm_PreVal120Tests()
        {
            // Message boxes are modal: each is closed and its text kept (msgbox_text is Mono's field for it)
            closer.Tick += (s, e) =>
            {
                // Any open form other than the main window is taken to be the message box in
                // front.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box is null)
                    return;
                // The text is read before Close, since the box is gone once closed.
                boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box));
                box.Close();
            };
            closer.Start();
            form.Show();
        }

        /// <summary>
        /// Deleting the directory recursively removes every file the test wrote; a file left open
        /// there would make the delete fail.
        /// </summary>
        public void Dispose()
        {
            closer.Dispose();
            form.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Widths add up to 3 + 11 + 6 + 12 + 12 = 44 characters, the header length the window
        /// requires; a total of only 11 characters gives 43.
        /// </summary>
        static string Header(string rnc, string periodo, string registros, string total) => "120" + rnc.PadRight(11) + periodo + registros + total;

        /// <summary>
        /// Widths add up to 11 + 1 + 8 + 12 = 32 characters, the detail length the window requires.
        /// </summary>
        static string Detalle(string id, char tipo, string fecha, string monto) => id.PadRight(11) + tipo + fecha + monto;

        /// <summary>
        /// A random name in the test directory keeps files from different calls within one test
        /// apart.
        /// </summary>
        string Archivo(string[] lineas)
        {
            var path = Path.Combine(dir, Path.GetRandomFileName() + ".txt");
            File.WriteAllLines(path, lineas);
            return path;
        }

        /// <summary>
        /// Reflection reaches private instance methods; Invoke wraps any exception they throw in a
        /// TargetInvocationException.
        /// </summary>
        object Call(string method, params object[] args) =>
            typeof(frm_PreVal120).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        object Field(string name) =>
            typeof(frm_PreVal120).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        // "Verificar" as the user clicks it; returns the verification thread, null when the data is refused
        Thread Start(string path, string rnc = Rnc, string periodo = null)
        {
            // All three inputs are overwritten on every call, so a value left over from an earlier
            // call never leaks into the next check.
            form.txtRnc.Text = rnc;
            form.txtPeriodo.Text = periodo ?? Periodo;
            form.txtpath.Text = path;
            form.btnVerified.PerformClick();
            // Read right after the click, which is where the click either started the thread or
            // stopped at a refused input.
            return (Thread)Field("thVerificacion");
        }

        // Verifies the lines and pumps messages until the thread ends; returns the listed faults
        string Verify(string[] lineas, string rnc = Rnc, string periodo = null)
        {
            var thread = Start(Archivo(lineas), rnc, periodo);
            // Pumping lets the closer timer dismiss boxes and lets work handed to the window
            // thread run; waiting without pumping would leave that work unserved.
            while (thread.IsAlive)
                Application.DoEvents();
            return form.txtError.Text;
        }

        [Fact]
        public void Start_OpensTheWindowWithItsResourcesAndVersion()
        {
            Assert.Equal(modGeneral.strNombreProject, form.Text);
            Assert.NotNull(form.BackgroundImage);
            Assert.Equal("Version " + typeof(frm_PreVal120).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, form.lblVersion.Text);
        }

        [Fact]
        public void ChooseFile_ShowsItsPath()
        {
            var path = Archivo(Valido);
            form.OpenFileDialog1.FileName = path;
            // Raising OnFileOk directly plays the user's OK in the dialog without showing it, so
            // the window's handler runs as it would after a real choice.
            typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.OpenFileDialog1, new object[] { new CancelEventArgs() });

            // The handler opened the chosen file into strm; closing it frees the file so Dispose
            // can delete the directory.
            Assert.Equal(path, form.txtpath.Text);
            ((Stream)Field("strm")).Close();
        }

        [Fact]
        public void VerifyValidFile_CompletesAndOffersGuardarOnTheWindowThread()
        {
            Assert.Equal("", Verify(Valido));
            Assert.Equal("0", form.lblErrores.Text);
            // Two detail lines plus the header give three lines in all.
            Assert.Equal("3", form.lblTotalR.Text);
            Assert.Equal("Proceso Completado", form.lblRegAct.Text);
            Assert.True(form.btnGuardar.Visible);
            // InvokeRequired being false shows the button is read on the thread that created it,
            // the window thread.
            Assert.False(form.btnGuardar.InvokeRequired);
            Assert.NotEmpty((string)Field("strArchivoZIP"));
            Assert.NotEmpty((string)Field("strArchivoTXT"));
        }

        [Fact]
        public void VerifyFileWithFaults_ListsAndCountsThem()
        {
            var errores = Verify(ConFaltas);

            // Header count 2 and total 1750.75 both disagree with the single 1000.00 detail, so
            // exactly two faults are numbered, separated by CRLF.
            Assert.StartsWith("1. Encabezado:Cantidad de Registros en el Archivo:(000000000002), NO Coincide", errores);
            Assert.Contains("\r\n2. Encabezado:Total de Impuesto en el Archivo:(", errores);
            Assert.Equal("2", form.lblErrores.Text);
            Assert.Equal("Error...", form.lblRegAct.Text);
            Assert.True(form.btnVerErr.Visible);
            Assert.False(form.btnVerErr.InvokeRequired);
            Assert.False(form.btnGuardar.Visible);
        }

        [Fact]
        public void CheckEnteredData_StopsAtTheFirstMistakeWithItsMessage()
        {
            var path = Archivo(Valido);
            // Each case leaves just one field blank or wrong, and the list follows the order in
            // which the window checks them.
            foreach (var (rnc, periodo, archivo, mensaje) in new[]
            {
                ("", Periodo, path, "Debe digitar el Rnc/Cédula"),
                ("13136891A", Periodo, path, "El Rnc/Cédula debe ser numerico"),
                (Rnc, "", path, "Debe digitar el Periodo Desde"),
                (Rnc, Periodo, "", "Debe incluir el archivo para enviar"),
            })
            {
                // A refused input starts no thread and leaves its message as the newest box.
                Assert.Null(Start(archivo, rnc, periodo));
                Assert.Equal(mensaje, boxes.Last());
            }

            // The last case left the path empty; refilling it makes every field valid, and a true
            // result with no new box shows valid data raises no message.
            var cajas = boxes.Count;
            form.txtpath.Text = path;
            Assert.True((bool)Call("Validar_Datos"));
            Assert.Equal(cajas, boxes.Count);
        }

        [Fact]
        public void Save_ZipsTheFileUnderItsEncodedNameWithItsPassword()
        {
            Verify(Valido);
            string zip = (string)Field("strArchivoZIP"), txt = (string)Field("strArchivoTXT");
            var copia = Path.Combine(dir, txt);
            File.Copy(form.txtpath.Text, copia);
            // Arguments are the zip path, the entry name, the source file and the name the
            // password is taken from; the copy sits under the entry name in the test directory.
            Call("Comprime", Path.Combine(dir, zip + ".zip"), txt, copia, zip);

            // Base64 holds no other character that the name escapes than "/"
            using (var archivo = new ZipFile(Path.Combine(dir, zip + ".zip")) { Password = zip.Replace("@dgrs", "/").Substring(57, 10) })
            {
                // Exactly one entry, named after the text file and encrypted, whose content must
                // equal the verified input.
                var entrada = Assert.Single(archivo.Cast<ZipEntry>());
                Assert.Equal(txt + ".txt", entrada.Name);
                Assert.True(entrada.IsCrypted);
                using (var reader = new StreamReader(archivo.GetInputStream(entrada)))
                    Assert.Equal(File.ReadAllText(form.txtpath.Text), reader.ReadToEnd());
            }
        }

        [Fact]
        public void SeeFaults_WritesTheReport()
        {
            var informe = Path.Combine(Application.StartupPath, "Informacion.txt");
            var errores = Verify(ConFaltas);
            // The report is deleted first, so the text read next can only come from this click.
            File.Delete(informe);
            form.btnVerErr.PerformClick();

            var texto = File.ReadAllText(informe);
            Assert.StartsWith("El Archivo Contiene Errores\r\n", texto);
            // The report repeats the fault count and the same list the window shows, with trailing
            // whitespace trimmed on the window's side.
            Assert.Contains("Error(es): 2\r\n" + errores.Trim(), texto);

            // An empty file makes verification fail, and the failure is written to the same report
            // without any click.
            Verify(new string[0]);
            Assert.Contains("\r\nError procesando información: ", File.ReadAllText(informe));
        }

        [Fact]
        public void Cancel_StopsTheVerification()
        {
            // Twenty thousand detail lines keep the thread busy long enough for the cancel to
            // arrive while it is still working.
            var lineas = new[] { Header(Rnc, Periodo, "000000020000", "000020000.00") }
                .Concat(Enumerable.Repeat(Detalle(Rnc, '1', Fecha, "000000001.00"), 20000)).ToArray();
            var thread = Start(Archivo(lineas));
            // The total label fills in only once the thread has begun counting, so the cancel is
            // sure to hit a running thread.
            while (form.lblTotalR.Text == "")
                Application.DoEvents();
            Assert.True(thread.IsAlive);
            form.btnCancel.PerformClick();

            while (thread.IsAlive) // the window goes on pumping: the thread takes the abort once its pending call is served
                Application.DoEvents();
            // After cancelling, the thread reference is cleared and every input is usable again,
            // with only Cancel disabled.
            Assert.Null(Field("thVerificacion"));
            Assert.Equal("Proceso Cancelado", form.lblRegAct.Text);
            Assert.True(form.txtRnc.Enabled && form.txtPeriodo.Enabled && form.txtOpenDialog.Enabled && form.btnVerified.Enabled);
            Assert.False(form.btnCancel.Enabled);
        }

        [Fact]
        public void PublicChecks_AcceptAndRefuse()
        {
            // Going only by these cases, a string with a letter passes and one made only of digits
            // fails; a space passes the second check while "#" fails it.
            Assert.True(form.Valida_Caracteres("A123456"));
            Assert.False(form.Valida_Caracteres("1234567"));
            Assert.True(form.Valida_CaracEspe("Cheque 120"));
            Assert.False(form.Valida_CaracEspe("Cheque#120"));
        }

        [Fact]
        public void HeaderChecks()
        {
            var detalle = Detalle(Rnc, '1', Fecha, "000001000.00");
            // Each case uses a single valid 1000.00 detail, so any fault beyond the one being
            // tested comes from the header itself.
            string Falla(string encabezado, string rnc = Rnc, string periodo = null)
            {
                var errores = Verify(new[] { encabezado, detalle }, rnc, periodo);
                // Clicking Cancel after every case puts the inputs back into a usable state before
                // the next Verify.
                form.btnCancel.PerformClick(); // a count or total that is no number ends in an exception: Cancelar frees the fields again
                return errores;
            }

            Assert.Contains("Encabezado:La Longitud del encabezado :(43), Debe Tener 44 caracteres", Falla(Header(Rnc, Periodo, "000000000001", "00001000.00")));
            // The count of 9 is also wrong here, yet only one fault is counted: a wrong code is
            // reported on its own.
            Assert.StartsWith("1. Encabezado:Codigo Inf. en el Archivo:(121), No Corresponde al requerido ->120", Falla("121" + Header(Rnc, Periodo, "000000000009", "000001000.00").Substring(3)));
            Assert.Equal("1", form.lblErrores.Text);
            Assert.Contains("Encabezado:RNC/Cedula:(131368914  ),  NO es valido", Falla(Header("131368914", Periodo, "000000000001", "000001000.00"), "131368914"));
            Assert.Contains("NO Coincide con el Usuario digitado", Falla(Header(Rnc, Periodo, "000000000001", "000001000.00"), "101000041"));
            Assert.Contains("Encabezado:Periodo:(209901), NO es valido", Falla(Header(Rnc, "209901", "000000000001", "000001000.00")));
            Assert.Contains("Encabezado:Cantidad Registros:(00000000000A), NO es un numero valido", Falla(Header(Rnc, Periodo, "00000000000A", "000001000.00")));
            Assert.Contains("Encabezado:Total Impuesto:(00000100O.00), NO es un numero valido", Falla(Header(Rnc, Periodo, "000000000001", "00000100O.00")));
            var otro = DateTime.Now.AddMonths(-2).ToString("yyyyMM");
            // The period typed is two months back while the file declares last month, so the two
            // disagree.
            Assert.Contains("Encabezado:Periodo Digitado:(" + otro + "), NO conincide con el especificado en el archivo (" + Periodo + ")", Falla(Header(Rnc, Periodo, "000000000001", "000001000.00"), Rnc, otro));
            Assert.Contains("NO Coincide con la Cantidad Calculada:(1)", Falla(Header(Rnc, Periodo, "000000000002", "000001000.00")));
            Assert.Contains("NO Coincide con el Total de Impuesto Calculado del detalle", Falla(Header(Rnc, Periodo, "000000000001", "000000999.99")));
        }

        [Fact]
        public void DetailChecks()
        {
            // The header declares nine details of 1000.00 each; every detail after the header is
            // built to break exactly one rule, and details are numbered from 1.
            var errores = Verify(new[]
            {
                Header(Rnc, Periodo, "000000000009", "000009000.00"),
                Detalle(Rnc, '1', Fecha, "000001000.00").Substring(0, 31),
                Detalle(Rnc, '5', Fecha, "000001000.00"),
                Detalle(Rnc, 'X', Fecha, "000001000.00"),
                Detalle("131368914", '1', Fecha, "000001000.00"),
                Detalle("00100000008", '2', Fecha, "000001000.00"),
                Detalle("00100000009", '1', Fecha, "000001000.00"),
                Detalle(Rnc, '1', DateTime.Now.AddDays(1).ToString("yyyyMMdd"), "000001000.00"),
                Detalle(Rnc, '1', "20031231", "000001000.00"),
                Detalle(Rnc, '1', Fecha, "0000010A0.00"),
            });

            // The spacing after "Linea:" differs from one message to another, so each expected
            // text is written exactly as the window produces it.
            Assert.Contains("Detalle:Linea: 1:la cantidad de caracteres:(31), No es la Requerida : 32", errores);
            Assert.Contains("Detalle:Linea: 2:Tipo de Identificación: (5), NO es valido", errores);
            Assert.Contains("Detalle:Linea: 3:Formato incorrecto", errores);
            Assert.Contains("Detalle:Linea: 4:RNC/Cedula: (131368914  ), NO es valido", errores);
            Assert.Contains("Detalle:Linea: 5:RNC/Cedula: (00100000008), NO es valido", errores);
            Assert.Contains("Detalle:Linea: 6: El Rnc: (00100000009), NO es valido para el Tipo de Identificación (1)", errores);
            Assert.Contains("Detalle:Linea:7: Fecha:(" + DateTime.Now.AddDays(1).ToString("yyyyMMdd") + "),NO Valida", errores);
            Assert.Contains("Detalle:Linea:8: Fecha:(20031231),NO Valida", errores);
            Assert.Contains("Detalle:Linea:9 Monto:(0000010A0.00), NO valido", errores);
        }

        [Fact]
        public void DetailOutsideDeclaredPeriod_IsReported()
        {
            var fuera = DateTime.Now.AddMonths(-2).ToString("yyyyMM") + "15";
            // A blank date on the second detail fails both the date check and the period check, so
            // that line yields two numbered faults.
            var errores = Verify(new[] { Header(Rnc, Periodo, "000000000002", "000002000.00"), Detalle(Rnc, '1', fuera, "000001000.00"), Detalle(Rnc, '1', "        ", "000001000.00") });

            Assert.Equal("1. Detalle:Linea:1: El Año/Mes de Fecha de Transaccion:(" + fuera + "),no esta dentro del periodo (" + Periodo + ")\r\n"
                + "2. Detalle:Linea:2: Fecha:(        ),NO Valida\r\n"
                + "3. Detalle:Linea:2: El Año/Mes de Fecha de Transaccion:(        ),no esta dentro del periodo (" + Periodo + ")\r\n", errores);
        }

        [Fact]
        public void ValPeriodo_TakesYearMonthOrYear()
        {
            string Falla(string periodo)
            {
                form.txtPeriodo.Text = periodo;
                // Reflection copies a by-reference argument back into the array, so after the call
                // args[2] holds the message Val_Periodo wrote.
                var args = new object[] { periodo, form.txtPeriodo, "" };
                return (bool)Call("Val_Periodo", args) ? null : (string)args[2];
            }

            var anio = DateTime.Now.Year.ToString();
            // Both a yyyyMM period and a bare year are accepted; the message for a refused value
            // uses the current year, in the same form, as its example.
            Assert.Null(Falla(Periodo));
            Assert.Equal("Periodo incorrecto ej. (" + anio + "02)", Falla("209901"));
            Assert.Null(Falla(anio));
            Assert.Equal("Periodo incorrecto ej. (" + anio + ")", Falla("2099"));
        }
    }
}
