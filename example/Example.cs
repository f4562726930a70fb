/*
 * Points the provider at an optional server argument, then prints two ids it fetches.
 */
#:project ../src/FuzzNetStaticDataEditor.csproj
using FuzzNetStaticDataEditor;

if( args.Length > 0 ){
	FuzzNetUniqueIdProvider.SetTargetServer(args[0]);
}
Console.WriteLine(FuzzNetUniqueIdProvider.GetUniqueId());
Console.WriteLine(FuzzNetUniqueIdProvider.GetUniqueId());
