/*
 * Static WinForms text box helpers and a database read helper. The handlers are attached to
 * TextBox events: the KeyPress ones cancel keys by setting Handled, and the Leave ones parse and
 * rewrite Text. TrimAll strips separator characters. GetDataView copies an OleDb query result into
 * a new DataTable.
 */
using System;             // EventArgs
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace RuchTowaru {
    public class ControlTools {
        public static string
            AppRegistryPath = @"SOFTWARE\FENVEREN\RuchTowaru",
            SymbolZest =      "RuchTowaru";     // Symbol zestawu predefiniowanego 

        // Zaznacza zawartość pola tekstowego
        public static void TextBox_Enter ( object sender, EventArgs e ) {
            // A direct cast, so attaching this handler to a control that is not a TextBox throws
            // InvalidCastException.
            TextBox MyText = (TextBox) sender;
            MyText.Select( 0, MyText.Text.Length );
        }
        public static void TextBox_KeyPress ( object sender,
            KeyPressEventArgs e ) {
            bool CancelKey = false;
            // Only these four characters are rejected; setting Handled to true stops the TextBox
            // inserting the key.
            switch ( e.KeyChar ) {
                case '%': CancelKey = true; break;
                case '\'': CancelKey = true; break;
                case ';': CancelKey = true; break;
                case '[': CancelKey = true; break;
            }
            e.Handled = CancelKey;
        }
        public static void Long_KeyPress ( object sender, 
            KeyPressEventArgs e ) {
            bool CancelKey = false;
            // Only digits (48-57) and backspace (8) pass, so a minus sign (45) is refused: typing
            // "-5" leaves "5".
            if ( ( e.KeyChar < 48 && e.KeyChar != 8 ) || e.KeyChar > 57 ) {
                CancelKey = true;
            }
            e.Handled = CancelKey;
        }
        public static void Long_Leave ( object sender, EventArgs e ) {
            TextBox MyText = sender as TextBox;
            string _text = MyText.Text;
            int i = 0;
            _text = _text.Trim();
            // Trimmed text survives only if int.TryParse accepts it: " 42 " becomes "42", while
            // "4x" or a number outside int range becomes empty.
            if ( _text.Length > 0 && ! int.TryParse( _text, out i ) ) _text = "";
            MyText.Text = _text;
        }
        public static void Double_Leave ( object sender, EventArgs e ) {
            TextBox MyText = sender as TextBox;
            string _text = MyText.Text;
            double i = 0;
            _text = _text.Trim();
            if ( _text.Length > 0 ) {
                // Parsing and ToString use the current culture, and Math.Round rounds halves to
                // even: "0.125" gives 0.12, "3.14159" gives 3.14.
                if ( ! double.TryParse( _text, out i ) )
                    _text = "";
                else
                    _text = Math.Round( i, 2 ).ToString();
            }
            MyText.Text = _text;
        }
        public static void Double_KeyPress ( object sender, 
            KeyPressEventArgs e ) {
            bool CancelKey = false;
            string _text = ( sender as TextBox ).Text.Trim();
            double i = 0;        
            switch ( e.KeyChar ) {
                // A comma is accepted once, and only if the field is empty or its whole text
                // parses: "12" plus a comma gives "12,", and a second comma is refused. Caret
                // position and selection are not considered.
                case ',':
                    if ( _text.IndexOf( ',' ) < 0 ) {
                        if ( _text.Length > 0 && ! double.TryParse( _text, out i ) )
                            CancelKey = true;
                    }
                    else
                        CancelKey = true;  
                    break;
                // A period passes the same checks and is then swapped for a comma in the event, so
                // "12" plus "." shows "12,".
                case '.':
                    if ( _text.IndexOf( ',' ) < 0 ) {
                        if ( _text.Length > 0 && ! double.TryParse( _text, out i ) )
                            CancelKey = true;
                        else e.KeyChar = ',';
                    }
                    else
                        CancelKey = true;  
                    break;
                default:
                    if ( ( e.KeyChar < 48 && e.KeyChar != 8 ) 
                        || e.KeyChar > 57 )
                        CancelKey = true;
                    break;
            }
            e.Handled = CancelKey;
        }
        /// <summary>
        /// Usuwa wszystkie spacje.
        /// </summary>
        public static string TrimAll ( string tekst ) {
            string _trim = "";
            for ( int i = 0; i < tekst.Length; i++ ) {
                // Char.IsSeparator matches Unicode space, line and paragraph separators, so " a b
                // " becomes "ab", but tabs and newlines are kept.
                if ( ! Char.IsSeparator( tekst, i ) )
                    _trim += tekst[ i ].ToString();
            }
            return _trim;
        }
        /// <summary>
        /// Zwraca DataView związany z założoną wcześniej na bazę danych
        /// sesją.
        /// </summary>
        public static DataView GetDataView ( OleDbConnection connection, string sql ) {
            DataView dataView = new DataView( new DataTable() );
            using ( OleDbCommand command = new OleDbCommand( sql, connection ) ) {
                // ExecuteReader needs the connection already open; this method neither opens nor
                // closes it.
                OleDbDataReader reader = command.ExecuteReader();
                // One buffer is refilled for every row. A query returning two columns with the
                // same name makes Columns.Add throw DuplicateNameException.
                object[] values = new object[ reader.FieldCount ];
                // Create DataTable columns according to data types.
                for ( int i = 0; i < reader.FieldCount; i++ ) {
                    // Create a DataTable column.
                    dataView.Table.Columns.Add(
                        new DataColumn( reader.GetName( i ),
                            reader.GetFieldType( i ) ) );
                }
                // BeginLoadData suspends notifications, index upkeep and constraints during the
                // row adds; EndLoadData restores them after the reader closes.
                dataView.Table.BeginLoadData();
                while ( reader.Read() ) {
                    reader.GetValues( values );
                    dataView.Table.Rows.Add( values );
                }
                reader.Close();
                dataView.Table.EndLoadData();
            }
            return dataView;
        }
    }
}
