/*
 * Backs the results screen for the deposit programs with five pairs of sum and income display
 * strings, a hotline command, a share command and one command per program that pushes an
 * InsurgencyProgramPage describing that program. Each show command builds its ProgramModel from
 * literal Ukrainian texts when it is executed, so the pages share no model instances and changing
 * one program's wording affects only its own command. The Bravo Plus strings start with a default
 * text while the other pairs start unset, and nothing in the class links the displayed sums to the
 * option pages.
 */
using System;
using System.Collections.Generic;
using PrivoMex.Helpers;
using PrivoMex.Model;
using PrivoMex.View;
using MVVMBase.Commands;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class DepositProgramResultPageViewModel : MVVMBase.BaseViewModel
    {
        /// <summary>
        /// Set from outside the class; like the other sum and income strings it is a plain
        /// auto-property whose setter runs no code of its own here.
        /// </summary>
        public string SymphonySum { get; set; }

        public string SymphonyIncome { get; set; }


        public string MaestroSum { get; set; }

        public string MaestroIncome { get; set; }


        public string VirtuosSum { get; set; }

        public string VirtuosIncome { get; set; }

        public string BravoSum { get; set; }

        public string BravoIncome { get; set; }

        /// <summary>
        /// Starts as "Не доступно" ("not available"), so the Bravo Plus row shows that text unless
        /// a caller assigns a value; the other pairs have no initial value.
        /// </summary>
        public string BravoPlusSum { get; set; } = "Не доступно";

        public string BravoPlusIncome { get; set; } = "Не доступно";

        /// <summary>
        /// As with every command in this class, the expression body creates a fresh MvvmCommand on
        /// each read of the property.
        /// </summary>
        public MvvmCommand CallHotlineCommand => new MvvmCommand(
           executedParam =>
           {
               // Device.OpenUri, the Xamarin.Forms call, hands the tel: URI to the platform; it
               // returns void, so there is nothing to await.
               Device.OpenUri(new Uri("tel:0-800-00-00-00"));
           },
           canExecutedParam =>
           {
               // Returns true whatever its parameter, so the hotline command is enabled at all
               // times.
               return true;
           });

        public MvvmCommand ShareResultsCommand => new MvvmCommand(executedParam =>
        {
            // Called with no arguments, so none of the sum or income strings are passed on from
            // this line.
            ShareHelper.Share(); 
         }, canExecutedParam => { return true; });

        /// <summary>
        /// Each execution pushes a new page, so repeated taps stack repeated pages on the
        /// navigation stack unless the view prevents it.
        /// </summary>
        public MvvmCommand ShowSymphonyCommand => new MvvmCommand(executedParam =>
        {
            // Seven options. The critical-illness text lists seven diseases, each on its own
            // indented line. The premium-protection entry leaves Type unassigned and splits its
            // description into two paragraphs separated by a blank line: one for the case where
            // policyholder and insured are the same person, and one for the case where they
            // differ.
            App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel()
            {
                Name = "Симфонія", OptionsList = new List<ProgramOptionModel>()
                {
                        new ProgramOptionModel(){Title = "ДОЖИТТЯ ЗАСТРАХОВАНОГО", Type ="Страхова виплата", Description = "По завершенню строку дії договору Застрахованому виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід),  сформований на дату завершення договору."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата" , Description = "Вигодонабувачу виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ ВНАСЛІДОК НЕЩАСНОГО ВИПАДКУ", Type = "Страхова виплата" , Description = "Вигодонабувачу виплачується 200% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "ДІАГНОСТУВАННЯ КРИТИЧНОГО ЗАХВОРЮВАННЯ", Type = "Страхова виплата" , Description = "Застрахованому виплачується 100% гарантованої страхової суми при діагностуванні одного із 7 критичних захворювань :\n" +
                "    - Злоякісне онкологічне захворювання,\n" +
                "    - Інфаркт міокарда,\n" +
                "    - Інсульт,\n" +
                "    - Ішемічна Хвороба Серця, що вимагає проведення аортокоронарного шунтування,\n" +
                "    - Ниркова недостатність,\n" +
                "    - Пересадка життєво важливих органів,\n" +
                "    - Параліч"},
                        new ProgramOptionModel(){Title = "ІНВАЛІДНІСТЬ І, ІІ, ІІІ ГРУПИ ВНАСЛІДОК НЕЩАСНОГО ВИПАДКУ", Type = "Страхова виплата" , Description = "Застрахованому  виплачується 100% гарантованої страхової суми при встановленні І групи інвалідності, 75% гарантованої страхової суми при встановленні ІІ групи інвалідності, 50% гарантованої страхової суми при встановленні ІІІ групи інвалідності."},
                        new ProgramOptionModel(){Title = "ТІЛЕСНІ УШКОДЖЕННЯ", Type = "Страхова виплата" , Description = "Застрахованому виплачується від 1 до 100% від гарантованої страхової суми, в залежності від складності травми, відповідно до таблиці тілесних ушкоджень. Максимальна страхова виплата 100000 грн."},
                        new ProgramOptionModel(){Title = "ЗАХИСТ СТРАХОВОЇ ПРЕМІЇ/ЗВІЛЬНЕННЯ СТРАХУВАЛЬНИКА ВІД СПЛАТИ СТРАХОВИХ ВНЕСКІВ", Description = "Захист страхової премії (Страхувальник і Застрахований одна особа) – у випадку встановлення І групи інвалідності, компанія сплачує за клієнта страхові внески за договором до завершення дії договору.\n\n"+
                        "Звільнення від сплати страхової премії (Страхувальник і Застрахований різні особи) – у випадку смерті Страхувальника або встановлення Страхувальнику І  групи інвалідності, компанія сплачує за клієнта страхові внески за договором до завершення дії договору."},
                }

            }));
        }, canExecutedParam => { return true; });

        public MvvmCommand ShowMaestroCommand => new MvvmCommand(executedParam =>
        {
            App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel()
            {
                Name = "Маестро", OptionsList = new List<ProgramOptionModel>()
                {
                        new ProgramOptionModel(){Title = "ДОЖИТТЯ ЗАСТРАХОВАНОГО", Type ="Страхова виплата", Description = "По завершенню строку дії договору Застрахованому виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід),  сформований на дату завершення договору."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата" , Description = "Вигодонабувачу виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "ТІЛЕСНІ УШКОДЖЕННЯ", Type = "Страхова виплата" , Description = "Застрахованому  виплачується від 1% до 100% від гарантованої страхової суми, в залежності від складності травми, відповідно до таблиці тілесних ушкоджень. Максимальна страхова виплата 150\u00A0000 грн."},
                        new ProgramOptionModel(){Title = "ІНВАЛІДНІСТЬ І, ІІ, ІІІ ГРУПИ ВНАСЛІДОК НЕЩАСНОГО ВИПАДКУ", Type = "Страхова виплата" , Description = "Застрахованому  виплачується 100% гарантованої страхової суми при встановленні І групи інвалідності, 75% гарантованої страхової суми при встановленні ІІ групи інвалідності, 50% гарантованої страхової суми при встановленні ІІІ групи інвалідності."},
                        new ProgramOptionModel(){Title = "ГОСПІТАЛІЗАЦІЯ ВНАСЛІДОК НВ", Type = "Страхова виплата" , Description = "Застрахованому  виплачується 0,5% від гарантованої страхової суми за кожен день госпіталізації. Максимальна страхова виплата 150 000 грн."},

                }

            }));
        }, canExecutedParam => { return true; });

        public MvvmCommand ShowVirtuosCommand => new MvvmCommand(executedParam =>
        {
            // Six options. Accidental death pays 200% and road-accident death pays 300% of the
            // guaranteed sum, each plus the additional investment income. The premium-protection
            // entry repeats the wording used for Symphony.
            App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel()
            {
                Name = "Віртуоз", OptionsList = new List<ProgramOptionModel>()
                {
                    new ProgramOptionModel(){Title = "ДОЖИТТЯ ЗАСТРАХОВАНОГО", Type ="Страхова виплата", Description = "По завершенню строку дії договору Застрахованому виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід),  сформований на дату завершення договору."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата" , Description = "Вигодонабувачу виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ ВНАСЛІДОК НЕЩАСНОГО ВИПАДКУ", Type = "Страхова виплата" , Description = "Вигодонабувачу виплачується 200% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ ВНАСЛІДОК ДТП", Type = "Страхова виплата" , Description = "Вигодонабувачу виплачується 300% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "ІНВАЛІДНІСТЬ І АБО ІІ ГРУПИ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата" , Description = "Застрахованому виплачується 100% гарантованої страхової суми. Максимальна страхова виплата 100\u00A0000 грн."},
                        new ProgramOptionModel(){Title = "ЗАХИСТ СТРАХОВОЇ ПРЕМІЇ/ЗВІЛЬНЕННЯ СТРАХУВАЛЬНИКА ВІД СПЛАТИ СТРАХОВИХ ВНЕСКІВ", Description = "Захист страхової премії (Страхувальник і Застрахований одна особа) – у випадку встановлення І групи інвалідності, компанія сплачує за клієнта страхові внески за договором до завершення дії договору.\n\n"+
                        "Звільнення від сплати страхової премії (Страхувальник і Застрахований різні особи) – у випадку смерті Страхувальника або встановлення Страхувальнику І  групи інвалідності, компанія сплачує за клієнта страхові внески за договором до завершення дії договору."},
                }

            }));
        }, canExecutedParam => { return true; });

        public MvvmCommand ShowBravoCommand => new MvvmCommand(executedParam =>
        {
            // Only two options, and the death benefit returns the premiums paid plus investment
            // income instead of a percentage of the guaranteed sum.
            App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel()
            {
                Name = "Браво", OptionsList = new List<ProgramOptionModel>()
                {
                        new ProgramOptionModel(){Title = "ДОЖИТТЯ ЗАСТРАХОВАНОГО", Type ="Страхова виплата", Description = "По завершенню строку дії договору Застрахованому виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід),  сформований на дату завершення договору."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата" , Description = "Вигодонабувачу повертаються усі сплачені страхові платежі + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."}
                }

            }));
        }, canExecutedParam => { return true; });

        public MvvmCommand ShowBravoPlusCommand => new MvvmCommand(executedParam =>
        {
            // Carries the same two option texts as Bravo under the name "Браво +". Because each
            // command builds its own list, editing one list does not change the other.
            App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel()
            {
                Name = "Браво +", OptionsList = new List<ProgramOptionModel>()
                {
                        new ProgramOptionModel(){Title = "ДОЖИТТЯ ЗАСТРАХОВАНОГО", Type ="Страхова виплата", Description = "По завершенню строку дії договору Застрахованому виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід),  сформований на дату завершення договору."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата" , Description = "Вигодонабувачу повертаються усі сплачені страхові платежі + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."}
                }

            }));
        }, canExecutedParam => { return true; });
    }
}
