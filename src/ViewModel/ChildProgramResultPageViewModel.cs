/*
 * Backs the results screen for a child savings program, exposing two display strings and three
 * commands that a bound view invokes. One command hands a tel: URI to the operating system, one
 * delegates to ShareHelper, and one builds a fixed ProgramModel of Ukrainian option texts and
 * pushes an InsurgencyProgramPage for it onto App.Navigation. The commands keep no state between
 * calls, and the string properties are filled in from outside the class.
 */
using System;
using Xamarin.Essentials;
using PrivoMex.Helpers;
using MVVMBase.Commands;
using System.Collections.Generic;
using PrivoMex.Model;
using PrivoMex.View;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class ChildProgramResultPageViewModel : MVVMBase.BaseViewModel
    {
        /// <summary>
        /// Plain auto-property: assigning it runs no code here, so whatever sets it decides the
        /// format that is shown.
        /// </summary>
        public string TalantSum { get; set; }

        public string TalantIncome { get; set; }

        /// <summary>
        /// The property is expression-bodied, so every read constructs a new MvvmCommand instead of
        /// returning a cached instance.
        /// </summary>
        public MvvmCommand CallHotlineCommand => new MvvmCommand(
            executedParam =>
            {
                // The task returned by Launcher.OpenAsync is not awaited, so the handler returns
                // before the operating system has handled the tel: URI.
                Launcher.OpenAsync(new Uri("tel:0-800-00-00-00"));
            },
            canExecutedParam =>
            {
                // The predicate ignores its parameter and returns true, so the command reports
                // itself as executable at all times.
                return true;
            });

        public MvvmCommand ShareResultsCommand => new MvvmCommand(
            execute: executedParam =>
            {
                // Takes no arguments, so TalantSum and TalantIncome are not passed to the share
                // call from here.
                ShareHelper.Share();
            },
            canExecute: canExecutedParam =>
            {
                return true;
            });

        public MvvmCommand ShowTalantCommand => new MvvmCommand(executedParam =>
        {
            // The option list is built inline on every execution and holds eight entries, each
            // with a title, a type label and a description. The premium-protection entry sets Type
            // to an empty string, and only the orphanhood entry adds a Subtitle. In the
            // critical-illness text some dashes end one literal instead of starting the next, but
            // concatenation still gives one dash-prefixed line per illness, twelve in all, which
            // matches the count stated in the text.
            App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel()
            {
                Name = "Талант", OptionsList = new List<ProgramOptionModel>()
                {
                        new ProgramOptionModel(){Title = "ДОЖИТТЯ ЗАСТРАХОВАНОГО", Type ="Страхова виплата", Description = "По завершенню строку дії договору Застрахованому виплачується 100% гарантованої страхової суми + ДІД (додатковий інвестиційний дохід),  сформований на дату завершення договору."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата" , Description = "Вигодонабувачу повертаються усі сплачені страхові платежі + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "ТІЛЕСНІ УШКОДЖЕННЯ", Type = "Страхова виплата" , Description = "Застрахованому  виплачується від 1% до 100% від гарантованої страхової суми, в залежності від складності травми, відповідно до таблиці тілесних ушкоджень. Максимальна страхова виплата 150\u00A0000 грн."},
                        new ProgramOptionModel(){Title = "СМЕРТЬ ВНАСЛІДОК ДТП", Type = "Страхова виплата" , Description = "Вигодонабувачу виплачується 100% гарантованої страхової суми + повертаються усі сплачені платежі + ДІД (додатковий інвестиційний дохід) сформований на дату настання події."},
                        new ProgramOptionModel(){Title = "ІНВАЛІДНІСТЬ ВНАСЛІДОК НВ", Type = "Страхова виплата" , Description = "Застрахованому виплачується 100% гарантованої страхової суми. Договір продовжує діяти. Максимальна страхова виплата 150\u00A0000 грн."},
                        new ProgramOptionModel(){Title = "КРИТИЧНІ ЗАХВОРЮВАННЯ", Type = "Страхова виплата" , Description = "Застрахованому виплачується 100% гарантованої страхової суми при діагностуванні одного із 12 критичних захворювань:\n"+
                        "-Рак\n-" +
                        "Ниркова недостатність\n" +
                        "-Трансплантація життєво важливих органів\n" +
                        "-Параліч\n" +
                        "-Втрата зору\n-" +
                        "Втрата слуху\n" +
                        "-Втрата мови\n" +
                        "-Кома\n" +
                        "-Енцефаліт\n" +
                        "-Бактеріальний менінгіт \n" +
                        "-Тяжка травма голови\n" +
                        "-ВІЛ-інфекція внаслідок медичної діяльності\n" +
                        "Договір продовжує діяти.\n\n" +
                        "Максимальна страхова виплата 150\u00A0000 грн."},
                        new ProgramOptionModel(){Title = "ЗАХИСТ СТРАХОВОЇ ПРЕМІЇ", Type = "" , Description = "У випадку смерті Страхувальника або встановлення Страхувальнику І  групи інвалідності з будь-якої причини, компанія сплачує за клієнта страхові внески за договором до завершення дії договору."},
                        new ProgramOptionModel(){Title = "СИРІТСТВО",Subtitle = "(Смерть Страхувальника внаслідок нещасного випадку)", Type = "Страхова виплата" , Description = "Застрахованому виплачується 100% гарантованої страхової суми. Максимальна страхова виплата 150\u00A0000 грн."},


                }

            }));
        }, canExecutedParam => { return true; });
    }
}
