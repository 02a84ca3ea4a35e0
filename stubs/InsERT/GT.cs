// ZASTĘPNIK (stub): stoi tu w miejscu Subiekta (InsERT), którego nie da się tu uruchomić. GT jest jego
// programem uruchamiającym; Uruchom() daje obiekt Subiekt, który towary, zdjęcia i dokumenty trzyma
// w bazie przekazanej przez start. Członkowie, których program nie woła, rzucają NotSupportedException.
using System;
using System.Data;
using System.Data.Common;

namespace InsERT
{
    public class GT
    {
        private readonly DbConnection _baza;

        public GT(DbConnection baza)
        {
            _baza = baza;
        }

        public Subiekt Uruchom()
        {
            if (_baza == null || _baza.State != ConnectionState.Open)
                throw new InvalidOperationException("Brak połączenia z bazą Subiekta.");
            return new SubiektGT(_baza);
        }

        /// <summary>
        /// Polecenie z parametrami @p0, @p1… o podanych wartościach.
        /// </summary>
        internal static DbCommand Polecenie(DbConnection baza, string strSql, params object[] wartosci)
        {
            DbCommand cmd = baza.CreateCommand();
            cmd.CommandText = strSql;
            for (int i = 0; i < wartosci.Length; i++)
            {
                DbParameter par = cmd.CreateParameter();
                par.ParameterName = "@p" + i;
                par.Value = wartosci[i];
                cmd.Parameters.Add(par);
            }
            return cmd;
        }
    }

    internal class SubiektGT : Subiekt
    {
        private readonly DbConnection _baza;

        public SubiektGT(DbConnection baza)
        {
            _baza = baza;
        }

        public object MagazynId { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public SuDokumentyManager SuDokumentyManager { get { return new SuDokumentyManagerGT(_baza); } }
        public TowaryManager TowaryManager { get { return new TowaryManagerGT(_baza); } }
        public InwentaryzacjaManager InwentaryzacjaManager { get { throw new NotSupportedException(); } }
    }
}
