// ZASTĘPNIK (stub): towary Subiekta i ich zdjęcia, w miejscu Subiekta (InsERT), czytane z tabel
// tw__Towar i tw_ZdjecieTw. Zmiany zdjęć trafiają do bazy dopiero przy Zapisz().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;

namespace InsERT
{
    internal class TowaryManagerGT : TowaryManager
    {
        private readonly DbConnection _baza;

        public TowaryManagerGT(DbConnection baza)
        {
            _baza = baza;
        }

        public Towar WczytajTowar(object Id)
        {
            return new TowarGT(_baza, Convert.ToInt32(Id));
        }

        public object Wczytaj(object Id)
        {
            return WczytajTowar(Id);
        }
    }

    internal class TowarGT : Towar
    {
        private readonly DbConnection _baza;
        private readonly int _iId;
        private readonly TwZdjeciaGT _zdjecia = new TwZdjeciaGT();

        public TowarGT(DbConnection baza, int iId)
        {
            _baza = baza;
            _iId = iId;
            using (DbCommand cmd = GT.Polecenie(baza, "SELECT count(*) FROM tw__Towar WHERE tw_Id = @p0", iId))
            {
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    throw new ArgumentException("Nie ma towaru o id " + iId);
            }
            using (DbCommand cmd = GT.Polecenie(baza, "SELECT zd_Id, zd_Glowne FROM tw_ZdjecieTw WHERE zd_IdTowar = @p0 ORDER BY zd_Id", iId))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                    _zdjecia._lista.Add(new TwZdjecieGT(_zdjecia, reader.GetInt32(0), null, reader.GetBoolean(1)));
            }
        }

        public object Identyfikator { get { return _iId; } }
        public TwZdjecia Zdjecia { get { return _zdjecia; } }

        /// <summary>
        /// Usuwa z bazy zdjęcia usunięte przez Usun(), dodaje nowe i zapisuje zmiany znacznika Glowne.
        /// </summary>
        public void Zapisz()
        {
            foreach (int iIdZdjecia in _zdjecia._usuniete)
            {
                using (DbCommand cmd = GT.Polecenie(_baza, "DELETE FROM tw_ZdjecieTw WHERE zd_Id = @p0", iIdZdjecia))
                    cmd.ExecuteNonQuery();
            }
            _zdjecia._usuniete.Clear();
            foreach (TwZdjecieGT zd in _zdjecia._lista)
            {
                if (zd._iId == 0)
                {
                    using (DbCommand cmd = GT.Polecenie(_baza, "INSERT INTO tw_ZdjecieTw (zd_IdTowar, zd_Zdjecie, zd_Glowne) VALUES (@p0, @p1, @p2) RETURNING zd_Id", _iId, zd._dane, zd._bGlowne))
                        zd._iId = Convert.ToInt32(cmd.ExecuteScalar());
                }
                else
                {
                    using (DbCommand cmd = GT.Polecenie(_baza, "UPDATE tw_ZdjecieTw SET zd_Glowne = @p0 WHERE zd_Id = @p1", zd._bGlowne, zd._iId))
                        cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// This does nothing in this stub. In Subiekt, Zamknij closes the item object.
        /// </summary>
        public void Zamknij()
        {
        }
    }

    internal class TwZdjeciaGT : TwZdjecia
    {
        internal readonly List<TwZdjecieGT> _lista = new List<TwZdjecieGT>();
        internal readonly List<int> _usuniete = new List<int>();

        /// <summary>
        /// Czyta plik o podanej ścieżce jako nowe zdjęcie towaru; plik, który nie jest obrazem, odrzuca (ArgumentException).
        /// </summary>
        public object Dodaj(object Val)
        {
            byte[] dane = File.ReadAllBytes(Val.ToString());
            using (System.Drawing.Image.FromStream(new MemoryStream(dane)))
            {
            }
            TwZdjecieGT zd = new TwZdjecieGT(this, 0, dane, false);
            _lista.Add(zd);
            return zd;
        }

        /// <summary>
        /// Przechodzi po kopii listy, więc Usun() w pętli foreach nie psuje wyliczania.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return _lista.ToArray().GetEnumerator();
        }
    }

    internal class TwZdjecieGT : TwZdjecie
    {
        private readonly TwZdjeciaGT _zdjecia;
        internal int _iId;
        internal readonly byte[] _dane;
        internal bool _bGlowne;

        public TwZdjecieGT(TwZdjeciaGT zdjecia, int iId, byte[] dane, bool bGlowne)
        {
            _zdjecia = zdjecia;
            _iId = iId;
            _dane = dane;
            _bGlowne = bGlowne;
        }

        public object Glowne { get { return _bGlowne; } set { _bGlowne = Convert.ToBoolean(value); } }

        public void Usun()
        {
            if (_zdjecia._lista.Remove(this) && _iId != 0)
                _zdjecia._usuniete.Add(_iId);
        }
    }
}
