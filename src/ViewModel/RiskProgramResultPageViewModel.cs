/*
 * Backs the risk result page with commands to call the hotline, share the results, and open the
 * description of either of two fixed programs. AcordSum and CryticSum are plain auto-properties
 * that callers set. Each command getter builds a new MvvmCommand whose canExecute always returns
 * true. The two program commands build their ProgramModel inline on every execution and push
 * InsurgencyProgramPage with it.
 */
using PrivoMex.Helpers;
using PrivoMex.Model;
using PrivoMex.View;
using MVVMBase;
using MVVMBase.Commands;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PrivoMex.ViewModel
{
    public class RiskProgramResultPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Setting this or CryticSum raises no PropertyChanged, so a value must be assigned before
        /// the view binds to it.
        /// </summary>
        public string AcordSum { get; set; }

        public string CryticSum { get; set; }

        public MvvmCommand CallHotlineCommand
        {
            get
            {
                Action<object> execute = o => 
                { 
                    // A tel: URI hands the number to the phone dialer; the returned task is not
                    // awaited, so failures are not seen here.
                    Launcher.OpenAsync(new Uri("tel:0-800-00-00-00")); 
                };

                Predicate<object> canExecute = o => { return true; };

                return new MvvmCommand(execute, canExecute);
            }
        }

        public MvvmCommand ShareResultsCommand
        {
            get
            {
                Action<object> execute = o =>
                {
                    // ShareHelper.Share takes no arguments, so what it shares is decided there,
                    // not by this view model.
                    ShareHelper.Share();                    
                };

                Predicate<object> canExecute = o => { return true; };

                return new MvvmCommand(execute, canExecute);
            }
        }

        public MvvmCommand ShowAcordCommand
        {
            get
            {
                Action<object> execute = o =>
                {
                    App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel
                    {
                        Name = "Акорд",
                        OptionsList = new List<ProgramOptionModel> { new ProgramOptionModel { Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата", Description = "Вигодонабувачу виплачується 1\u00A0000 грн." },
                            new ProgramOptionModel { Title = "ТІЛЕСНІ УШКОДЖЕННЯ", Type = "Страхова виплата", Description="Застрахованому виплачується від 1 до 100% від гарантованої страхової суми, в залежності від складності травми, відповідно до таблиці тілесних ушкоджень." },
                            new ProgramOptionModel { Title = "СМЕРТЬ ВНАСЛІДОК ДТП", Type = "Страхова виплата", Description="Вигодонабувачу виплачується 200% страхової суми + 1 000 грн." },
                            new ProgramOptionModel { Title = "СМЕРТЬ ВНАСЛІДОК НЕЩАСНОГО ВИПАДКУ", Type = "Страхова виплата", Description="Вигодонабувачу виплачується 100%  страхової суми + 1\u00A0000 грн." },}                        
                    }));
                };

                Predicate<object> canExecute = o => { return true; };

                return new MvvmCommand(execute, canExecute);
            }
        }

        public MvvmCommand ShowCryticCommand
        {
            get
            {
                Action<object> execute = o =>
                {
                    // The "Критика" model has two options. The second description joins seven list
                    // lines with "\n", so the page shows them as separate lines.
                    App.Navigation.PushAsync(new InsurgencyProgramPage(new ProgramModel
                    {
                        Name = "Критика",
                        OptionsList = new List<ProgramOptionModel> { new ProgramOptionModel { Title = "СМЕРТЬ З БУДЬ-ЯКОЇ ПРИЧИНИ", Type = "Страхова виплата", Description = "Вигодонабувачу виплачується 1\u00A0000 грн." },
                            new ProgramOptionModel { Title = "ДІАГНОСТУВАННЯ КРИТИЧНОГО ЗАХВОРЮВАННЯ", Type = "Страхова виплата", Description="Застрахованому виплачується 100% гарантованої страхової суми при діагностуванні одного із 7 критичних захворювань :\n" +
                                "    - Злоякісне онкологічне захворювання,\n" +
                                "    - Інфаркт міокарда,\n" +
                                "    - Інсульт,\n" +
                                "    - Ішемічна Хвороба Серця, що вимагає проведення аортокоронарного шунтування,\n" +
                                "    - Ниркова недостатність,\n" +
                                "    - Пересадка життєво важливих органів,\n"+
                                "    - Параліч"},}
                    }));
                };

                Predicate<object> canExecute = o => { return true; };

                return new MvvmCommand(execute, canExecute);
            }
        }

        /// <summary>
        /// Nothing is loaded at construction; the page only needs the commands and the two sum
        /// properties.
        /// </summary>
        public RiskProgramResultPageViewModel()
        {
        }
    }
}
