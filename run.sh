#!/usr/bin/env bash
# 铷原子频标检测系统：安装依赖、启动数据库和仪器替身、编译、运行测试或启动程序
#   bash run.sh test    安装所缺软件，启动 MariaDB 并导入数据库，编译，在 Xvfb 下运行全部测试
#   bash run.sh start   同样准备后启动程序（有 DISPLAY 时用它，否则在 Xvfb 中）
set -euo pipefail
cd "$(dirname "$0")"
RUN_DIR=/tmp/rbfreq
APP_SRC=RbFreqStandMeasure/src

install_missing() {
    local pkgs=""
    command -v mono >/dev/null || pkgs="$pkgs mono-complete"
    command -v mysqld >/dev/null || [ -x /usr/sbin/mariadbd ] || pkgs="$pkgs mariadb-server"
    command -v xvfb-run >/dev/null || pkgs="$pkgs xvfb xauth"
    [ -d /usr/share/fonts/truetype/wqy ] || pkgs="$pkgs fonts-wqy-zenhei"
    command -v gcc >/dev/null || pkgs="$pkgs gcc libc6-dev"
    command -v python3 >/dev/null || pkgs="$pkgs python3"
    if [ -n "$pkgs" ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y $pkgs
    fi
}

# 参数：比对仪替身的读数间隔（秒）
prepare() {
    install_missing
    service mariadb start >/dev/null
    mysql -uroot < "$APP_SRC/sql/rbfreq.sql"
    mkdir -p "$RUN_DIR/export"
    # 替身：频标比对仪（5路串口）与信号源、计数器
    LD_PRELOAD="$(bash stubs/comparator/start.sh "$RUN_DIR" --period "$1")"
    export LD_PRELOAD
    bash stubs/instruments/start.sh "$RUN_DIR"
}

case "${1:-}" in
    test)
        # 测试直接触发定时回调，比对仪替身每 0.25 秒给一个读数以缩短测试时间
        prepare 0.25
        xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test RbFreqStandMeasure.sln --logger "console;verbosity=normal"
        ;;
    start)
        prepare 1
        dotnet build "$APP_SRC/RbFreqStandMeasure.csproj" -o "$RUN_DIR/app"
        if [ -n "${DISPLAY:-}" ]; then
            mono "$RUN_DIR/app/RbFreqStandMeasure.exe"
        else
            xvfb-run -a -s "-screen 0 1280x1024x24" mono "$RUN_DIR/app/RbFreqStandMeasure.exe"
        fi
        ;;
    *)
        echo "usage: bash run.sh test|start" >&2
        exit 2
        ;;
esac
