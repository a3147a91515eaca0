using Xunit;
public class Deneme { [Fact] public void Bos() { Program.Baslat(); } }
