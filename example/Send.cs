/*
 * Sends one SMS from the command line. Every argument, such as --To, --Text or --Username, goes
 * into one configuration, whose root keys also bind to ClickatellSettings for the resolved
 * ClickatellService.
 */
#:project ../src
#:package Microsoft.Extensions.Configuration.CommandLine@10.0.15
#:package Microsoft.Extensions.DependencyInjection@10.0.15
#:package Microsoft.Extensions.Options.ConfigurationExtensions@10.0.15
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Platform.Sms;

var configuration = new ConfigurationBuilder().AddCommandLine(args).Build();
await new ServiceCollection().Configure<ClickatellSettings>(configuration).AddSingleton<ISmsService, ClickatellService>()
    .BuildServiceProvider().GetRequiredService<ISmsService>().SendMessage(configuration["To"], configuration["Text"]);
