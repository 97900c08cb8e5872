/*
 * Fixed bank-transfer details for a manual payment. Each string already carries its own label, so
 * the page shows it as it is, and Purpose is a template the payer fills in.
 */
namespace PrivoMex.ViewModel
{
    /// <summary>
    /// Bank details for a transfer; sample values.
    /// </summary>
    public class PaymentCredentialsPageViewModel : MVVMBase.BaseViewModel
    {
        public string Recipient => "Отримувач: ПрАТ \"Зразкове страхування\"";
        public string RecipientCode => "Код ЄДРПОУ: 00000000";
        public string Iban => "IBAN: UA000000000000000000000000000";
        public string Bank => "Банк: АТ \"Зразковий банк\"";
        public string Purpose => "Призначення платежу: страховий внесок за договором № (номер договору), ПІБ страхувальника";
    }
}
