using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LangLaKonoha
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Pins the working directory to the launcher folder so relative paths resolve there
            // even when started from a shortcut elsewhere.
            Environment.CurrentDirectory = baseDir;

            // Tìm kiếm JRE đóng gói kèm theo trò chơi (Portable JRE)
            string javaPath = Path.Combine(baseDir, "jre", "bin", "javaw.exe");
            if (!File.Exists(javaPath))
            {
                // java.exe would open a console window, which CreateNoWindow keeps hidden.
                javaPath = Path.Combine(baseDir, "jre", "bin", "java.exe");
            }

            // Nếu không tìm thấy jre trong thư mục game, thử tìm trong cấu hình hệ thống JAVA_HOME
            if (!File.Exists(javaPath))
            {
                string javaHome = Environment.GetEnvironmentVariable("JAVA_HOME");
                if (!string.IsNullOrEmpty(javaHome))
                {
                    // Only javaw.exe is tried under JAVA_HOME, not java.exe.
                    string candidate = Path.Combine(javaHome, "bin", "javaw.exe");
                    if (File.Exists(candidate))
                    {
                        javaPath = candidate;
                    }
                }
            }

            // Fallback sang command javaw.exe nếu tìm không thấy tệp tuyệt đối (Windows sẽ tự tìm trong PATH)
            if (!File.Exists(javaPath))
            {
                // With UseShellExecute false, Windows looks this bare name up on PATH; if it is
                // not found, Process.Start throws and the catch below shows the error.
                javaPath = "javaw.exe";
            }

            // Tệp game chạy chính của Làng Lá Konoha
            string gameJarPath = Path.Combine(baseDir, "Client_LangLa_PC.jar");
            // The root folder wins over lib when both hold the jar.
            if (!File.Exists(gameJarPath))
            {
                // Thử tìm trong thư mục lib
                gameJarPath = Path.Combine(baseDir, "lib", "Client_LangLa_PC.jar");
            }

            if (!File.Exists(gameJarPath))
            {
                MessageBox.Show("Không tìm thấy tệp Client_LangLa_PC.jar trong thư mục game!\nVui lòng giải nén đầy đủ bộ cài đặt Làng Lá Konoha.",
                    "Lỗi Khởi Chạy - Làng Lá Konoha", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Khởi tạo tiến trình game
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = javaPath,
                    Arguments = $"-Xms256m -Xmx1024m -Dfile.encoding=UTF-8 -jar \"{gameJarPath}\"",
                    WorkingDirectory = baseDir,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                // The launcher does not wait for the game and exits once the JVM starts.
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Không thể khởi chạy game Làng Lá Konoha:\n{ex.Message}\n\nVui lòng đảm bảo thư mục jre hợp lệ.",
                    "Lỗi Khởi Chạy - Làng Lá Konoha", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
