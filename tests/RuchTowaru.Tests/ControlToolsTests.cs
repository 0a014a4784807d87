/*
 * Calls ControlTools' text box handlers directly on boxes that are never shown, and reads back
 * Handled, KeyChar, the selection or the text. Odrzucone feeds a string of keys one by one to a
 * KeyPress handler and returns the keys it refused, in order. Opuszczony puts text into a new box
 * and returns what a Leave handler left there. The decimal test runs under pl-PL and restores the
 * thread's culture afterwards.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// ControlTools' public helpers for text boxes, one test per family.
    /// </summary>
    public class ControlToolsTests {
        [Fact]
        public void TextBox_ZaznaczaCalyTekstIOdrzucaCzteryZnaki() {
            TextBox t = new TextBox();
            t.Text = "abc";

            ControlTools.TextBox_Enter(t, EventArgs.Empty);

            Assert.Equal(0, t.SelectionStart);
            Assert.Equal(3, t.SelectionLength);
            // Letters, digits, the space and backspace pass, so only the four punctuation keys are
            // refused.
            Assert.Equal("%';[", Odrzucone(ControlTools.TextBox_KeyPress, t, "%';[a1 ]\b"));
        }

        [Fact]
        public void Long_TylkoCyfryIWartosciInt() {
            TextBox t = new TextBox();
            // Only digits and backspace pass; the minus sign is refused as well.
            Assert.Equal("-,a.", Odrzucone(ControlTools.Long_KeyPress, t, "0189\b-,a."));

            Assert.Equal("42", Opuszczony(ControlTools.Long_Leave, " 42 "));
            // 3000000000 is above int.MaxValue (2147483647), so the box is emptied rather than
            // kept.
            Assert.Equal("", Opuszczony(ControlTools.Long_Leave, "3000000000"));
            Assert.Equal("", Opuszczony(ControlTools.Long_Leave, "   "));
        }

        /// <summary>
        /// In Polish culture: one comma, a typed '.' becomes ',', and leaving the box rounds to two
        /// places.
        /// </summary>
        [Fact]
        public void Double_JedenPrzecinekIZaokraglenie() {
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            // Under pl-PL the comma is the decimal separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try {
                TextBox t = new TextBox();
                t.Text = "3";
                // The box holds "3" with no comma, so ',' passes; the keys are only checked and
                // never added to the text.
                Assert.Equal("x-", Odrzucone(ControlTools.Double_KeyPress, t, "5\b,x-"));
                KeyPressEventArgs kropka = new KeyPressEventArgs('.');
                ControlTools.Double_KeyPress(t, kropka);
                Assert.False(kropka.Handled);
                Assert.Equal(',', kropka.KeyChar);
                t.Text = "3,1";
                // Now that the box has a comma, both ',' and '.' (which would turn into a comma)
                // are refused.
                Assert.Equal(",.", Odrzucone(ControlTools.Double_KeyPress, t, ",.7"));

                // The spaces are trimmed and 3.14159 is rounded to two places, giving 3,14.
                Assert.Equal("3,14", Opuszczony(ControlTools.Double_Leave, " 3,14159 "));
                Assert.Equal("", Opuszczony(ControlTools.Double_Leave, "abc"));
            }
            finally {
                Thread.CurrentThread.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void TrimAll_UsuwaKazdySeparator() {
            // The ordinary space, the no-break space U+00A0 and the em space U+2003 are all
            // removed.
            Assert.Equal("A12B", ControlTools.TrimAll(" A 1\u00a02\u2003B "));
        }

        /// <summary>
        /// The keys, of those typed into the box, that the handler refuses.
        /// </summary>
        static string Odrzucone(KeyPressEventHandler A_Obsluga, TextBox A_Pole, string A_Klawisze) {
            // ToArray drives the lazy Where, so each key reaches the handler once, in order, and
            // the box's text never changes.
            return new string(A_Klawisze.Where(c => {
                KeyPressEventArgs e = new KeyPressEventArgs(c);
                A_Obsluga(A_Pole, e);
                return e.Handled;
            }).ToArray());
        }

        /// <summary>
        /// The box's text after the handler of leaving it.
        /// </summary>
        static string Opuszczony(EventHandler A_Obsluga, string A_Tekst) {
            TextBox t = new TextBox();
            t.Text = A_Tekst;
            A_Obsluga(t, EventArgs.Empty);
            return t.Text;
        }
    }
}
