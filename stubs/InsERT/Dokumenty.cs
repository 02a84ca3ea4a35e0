// ZASTĘPNIK (stub): dokumenty Subiekta i ich pozycje, w miejscu Subiekta (InsERT), zapisywane przy
// Zapisz() do tabel dok__Dokument i dok_Pozycja. Członkowie, których program nie woła, rzucają
// NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace InsERT
{
    internal class SuDokumentyManagerGT : SuDokumentyManager
    {
        private readonly DbConnection _baza;

        public SuDokumentyManagerGT(DbConnection baza)
        {
            _baza = baza;
        }

        public object Wczytaj(object Id) { throw new NotSupportedException(); }
        public SuDokument DodajFS() { return new SuDokumentGT(_baza, "FS"); }
        public SuDokument DodajFZ() { return new SuDokumentGT(_baza, "FZ"); }
        public SuDokument DodajMM() { return new SuDokumentGT(_baza, "MM"); }
        public SuDokument DodajPA() { return new SuDokumentGT(_baza, "PA"); }
        public SuDokument DodajPW() { return new SuDokumentGT(_baza, "PW"); }
        public SuDokument DodajPZ() { return new SuDokumentGT(_baza, "PZ"); }
        public SuDokument DodajRW() { return new SuDokumentGT(_baza, "RW"); }
        public SuDokument DodajWZ() { return new SuDokumentGT(_baza, "WZ"); }
        public SuDokument DodajZD() { return new SuDokumentGT(_baza, "ZD"); }
        public SuDokument DodajZK() { return new SuDokumentGT(_baza, "ZK"); }
        public SuDokument DodajPAf() { return new SuDokumentGT(_baza, "PAf"); }
        public SuDokument DodajZKzal() { return new SuDokumentGT(_baza, "ZKzal"); }
    }

    internal class SuDokumentGT : SuDokument
    {
        private readonly DbConnection _baza;
        private readonly string _strTyp;
        private readonly SuPozycjeGT _pozycje = new SuPozycjeGT();

        public SuDokumentGT(DbConnection baza, string strTyp)
        {
            _baza = baza;
            _strTyp = strTyp;
        }

        public SuPozycje Pozycje { get { return _pozycje; } }

        /// <summary>
        /// Zapisuje dokument i jego pozycje w jednej transakcji.
        /// </summary>
        public void Zapisz()
        {
            // This stub stores only the type, product ids and quantities, by plain SQL. Subiekt,
            // by contrast, applies its own document logic such as numbering and values when
            // saving.
            using (DbTransaction tr = _baza.BeginTransaction())
            {
                int iIdDok;
                using (DbCommand cmd = GT.Polecenie(_baza, "INSERT INTO dok__Dokument (dok_Typ) VALUES (@p0) RETURNING dok_Id", _strTyp))
                    iIdDok = Convert.ToInt32(cmd.ExecuteScalar());
                foreach (SuPozycjaGT poz in _pozycje._lista)
                {
                    using (DbCommand cmd = GT.Polecenie(_baza, "INSERT INTO dok_Pozycja (ob_DokId, ob_TowId, ob_Ilosc) VALUES (@p0, @p1, @p2)", iIdDok, poz._iIdTowaru, Convert.ToDecimal(poz.IloscJm)))
                        cmd.ExecuteNonQuery();
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Empty here, unlike Subiekt, where Zamknij closes the document object.
        /// </summary>
        public void Zamknij()
        {
        }

        public void Wyswietl(bool bTylkoPokaz) { throw new NotSupportedException(); }
        public object DataWystawienia { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object DataOtrzymania { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object DataMagazynowa { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object KontrahentId { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object LiczonyOdCenNetto { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object LiczonyOdCenBrutto { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object WalutaSymbol { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object WalutaKurs { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object KategoriaId { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public object TransakcjaRodzajOperacjiVat { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public void PobierzKursWalutyWgParametrow() { throw new NotSupportedException(); }
        public object DataZakonczeniaDostawy { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
    }

    internal class SuPozycjeGT : SuPozycje
    {
        internal readonly List<SuPozycjaGT> _lista = new List<SuPozycjaGT>();

        public int Liczba { get { return _lista.Count; } }

        /// <summary>
        /// Dodaje pozycję towaru o podanym id, z ilością 1, dopóki IloscJm jej nie zmieni.
        /// </summary>
        public object Dodaj(object Val)
        {
            SuPozycjaGT poz = new SuPozycjaGT(Convert.ToInt32(Val));
            _lista.Add(poz);
            return poz;
        }

        public IEnumerator GetEnumerator()
        {
            return _lista.GetEnumerator();
        }
    }

    internal class SuPozycjaGT : SuPozycja
    {
        internal readonly int _iIdTowaru;

        public SuPozycjaGT(int iIdTowaru)
        {
            _iIdTowaru = iIdTowaru;
        }

        public object IloscJm { get; set; } = 1m;
    }
}
