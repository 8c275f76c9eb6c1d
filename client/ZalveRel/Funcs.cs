using System.Reflection;
using DevExpress.XtraSplashScreen;

namespace ZalveRel
{
    // Helpers of the definition screens: Excel blocks to rows, row copies for the edit window, and the wait form.
    public class Funcs
    {
        // A two-dimensional array (Excel's 1-based Value2) as an array of its rows.
        public T[][] ToJaggedArray<T>(T[,] twoDimensionalArray)
        {
            int satir0 = twoDimensionalArray.GetLowerBound(0), kolon0 = twoDimensionalArray.GetLowerBound(1);
            int satirlar = twoDimensionalArray.GetLength(0), kolonlar = twoDimensionalArray.GetLength(1);
            T[][] jagged = new T[satirlar][];
            for (int i = 0; i < satirlar; i++)
            {
                jagged[i] = new T[kolonlar];
                for (int j = 0; j < kolonlar; j++)
                    jagged[i][j] = twoDimensionalArray[satir0 + i, kolon0 + j];
            }
            return jagged;
        }

        // A copy of a listed row, property by property, to bind to an edit window: a cancelled edit
        // leaves the listed row as it was.
        public static T kopya<T>(T satir) where T : class, new()
        {
            if (satir == null)
                return null;
            T kopya = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
                p.SetValue(kopya, p.GetValue(satir, null), null);
            return kopya;
        }

        public static void showWaitForm(string mesaj)
        {
            if (SplashScreenManager.Default == null)
                SplashScreenManager.ShowForm(typeof(WaitForm2), true, true);
            WaitForm2.Mesaj(mesaj);
        }

        public static void closeWaitForm()
        {
            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                SplashScreenManager.CloseForm();
        }
    }
}
