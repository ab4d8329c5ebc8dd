/*
 * Appends a Luhn-style check digit to a six-character licence number; any other length is returned
 * unchanged.
 */
namespace DorleMex.Moneo.Commun.Model.Utils
{
    public static class CMQUtils
    {
        public static string ResolveCheckDigit(string licence)
        {
            string isValid = licence;

            if (licence.Length != 6)
                return isValid;

            int someim = 0;
            int digit;

            for (int i = 0; i < 6; i++)
            {
                // Non-digit characters are skipped and add nothing to the sum.
                if (!int.TryParse(licence[i].ToString(), out digit))
                    continue;

                if ((i + 1) % 2 == 0)
                {
                    digit = 2 * digit;
                    if (digit > 9)
                        digit -= 9;
                }
                someim += digit;
            }

            // Example: "123456" sums 1+4+3+8+5+3 = 24, giving (10 - 4) % 10 = 6 and "1234566".
            digit = (10 - someim % 10) % 10;

            isValid += digit.ToString();

            return isValid;
        }
    }
}
