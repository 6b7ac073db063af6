namespace IxneMex
{
    /// <summary>
    /// An amount in Portuguese words (the invoice adds "escudos"): 1500 -> "mil e quinhentos".
    /// </summary>
    public class ClassDinhero
    {
        private static readonly string[] unidades = { "", "um", "dois", "três", "quatro", "cinco", "seis", "sete", "oito", "nove", "dez",
            "onze", "doze", "treze", "catorze", "quinze", "dezasseis", "dezassete", "dezoito", "dezanove" };
        private static readonly string[] dezenas = { "", "", "vinte", "trinta", "quarenta", "cinquenta", "sessenta", "setenta", "oitenta", "noventa" };
        private static readonly string[] centenas = { "", "cento", "duzentos", "trezentos", "quatrocentos", "quinhentos", "seiscentos", "setecentos", "oitocentos", "novecentos" };

        // 1..999
        private static string grupo(int n)
        {
            if (n == 100) return "cem";
            string s = centenas[n / 100];
            int r = n % 100;
            if (r == 0) return s;
            string d = r < 20 ? unidades[r] : dezenas[r / 10] + (r % 10 > 0 ? " e " + unidades[r % 10] : "");
            return s == "" ? d : s + " e " + d;
        }

        public string Zhuanghua(int valor)
        {
            if (valor == 0) return "zero";
            if (valor < 0) return "menos " + Zhuanghua(-valor);
            int[] g = { valor / 1000000000, valor / 1000000 % 1000, valor / 1000 % 1000, valor % 1000 };
            string[] um = { "mil milhões", "um milhão", "mil", null };
            string[] muitos = { " mil milhões", " milhões", " mil", "" };
            string s = "";
            int last = 3;
            while (g[last] == 0) last--;
            for (int i = 0; i <= last; i++)
            {
                if (g[i] == 0) continue;
                string w = g[i] == 1 && um[i] != null ? um[i] : grupo(g[i]) + muitos[i];
                if (s != "") s += i == last && (g[i] < 100 || g[i] % 100 == 0) ? " e " : " ";
                s += w;
            }
            return s;
        }
    }
}
