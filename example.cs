#:project src/alvoVan.csproj
// Writes one report of the byte values given and reads it back: dotnet run example.cs -- 1 2 255
var board = new alvoVan.alvoVan();
Console.WriteLine("Connected: " + board.velranexUSBHID_Status());
board.velranexUSBHID_Init(0x003F, 0x04D8, 64);
Console.WriteLine("Connected: " + board.velranexUSBHID_Status());
byte[] report = new byte[64];
for (int i = 0; i < args.Length; i++)
{
    report[i] = byte.Parse(args[i]);
}
Console.WriteLine("Written: " + board.velranexUSBHID_Write(report));
Console.WriteLine("Read: " + BitConverter.ToString(board.velranexUSBHID_Read(new byte[64])));
