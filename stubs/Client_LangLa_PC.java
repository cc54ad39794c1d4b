// Bản thay thế (stand-in) cho client game Client_LangLa_PC.jar (không có game thật ở đây):
// ghi các tham số JVM mà nó được khởi chạy với vào started.txt trong thư mục làm việc.
import java.lang.management.ManagementFactory;
import java.nio.file.*;

public class Client_LangLa_PC {
    public static void main(String[] args) throws Exception {
        Files.write(Paths.get("started.txt"), ManagementFactory.getRuntimeMXBean().getInputArguments());
    }
}
