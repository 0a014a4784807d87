using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RuchTowaru.Tests {
    /// <summary>
    /// Answers, in order, the modal dialogs that the code under test opens, from a timer that ticks
    /// in their message loops. Mono's MessageBox is such a dialog too; the texts it shows are kept.
    /// </summary>
    sealed class Dialogi : IDisposable {
        private readonly Queue<Action<Form>> m_Odpowiedzi;
        private readonly Timer m_Timer = new Timer();
        private Form m_Ostatni;

        public readonly List<string> Komunikaty = new List<string>();

        public Dialogi(params Action<Form>[] A_Odpowiedzi) {
            m_Odpowiedzi = new Queue<Action<Form>>(A_Odpowiedzi);
            m_Timer.Interval = 50;
            m_Timer.Tick += Tick;
            m_Timer.Start();
        }

        /// <summary>
        /// Closes the dialog with that result.
        /// </summary>
        public static Action<Form> Zamknij(DialogResult A_Wynik) {
            return f => f.DialogResult = A_Wynik;
        }

        /// <summary>
        /// Sets the dialog's controls, then presses its OK button, cmdOK.
        /// </summary>
        public static Action<Form> Zatwierdz<T>(Action<T> A_Ustaw) where T : Form {
            return f => {
                A_Ustaw((T)f);
                Kontrolka<Button>(f, "cmdOK").PerformClick();
            };
        }

        /// <summary>
        /// The dialog's control of that name.
        /// </summary>
        public static T Kontrolka<T>(Form A_Dialog, string A_strNazwa) {
            return Formularz.Pole<T>(A_Dialog, A_strNazwa);
        }

        /// <summary>
        /// Checks the items of a checked list whose text starts with one of the prefixes.
        /// </summary>
        public static void Zaznacz(CheckedListBox A_Lista, params string[] A_Poczatki) {
            for (int i = 0; i < A_Lista.Items.Count; i++) {
                A_Lista.SetItemChecked(i, A_Poczatki.Any(p => A_Lista.Items[i].ToString().StartsWith(p)));
            }
        }

        /// <summary>
        /// A dialog beyond those expected, or one whose answer fails, is cancelled so that the test
        /// goes on; Dispose then reports it.
        /// </summary>
        private void Tick(object sender, EventArgs e) {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (dialog == null || dialog == m_Ostatni) return;
            m_Ostatni = dialog;
            FieldInfo tekst = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (tekst != null) Komunikaty.Add((string)tekst.GetValue(dialog));
            try {
                if (m_Odpowiedzi.Count == 0) throw new InvalidOperationException("Nieoczekiwane okno: " + dialog.Text);
                m_Odpowiedzi.Dequeue()(dialog);
            }
            catch (Exception ex) {
                if (m_Blad == null) m_Blad = ex;
                dialog.DialogResult = DialogResult.Cancel;
            }
        }

        private Exception m_Blad;

        public void Dispose() {
            m_Timer.Dispose();
            if (m_Blad != null) throw new InvalidOperationException("Odpowiedź na okno zawiodła", m_Blad);
            if (m_Odpowiedzi.Count > 0) throw new InvalidOperationException("Nie pokazano oczekiwanych okien: " + m_Odpowiedzi.Count);
        }
    }
}
