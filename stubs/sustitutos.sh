#!/bin/bash
# Compila MiriZo, arranca los sustitutos (FTP, servicio web, SQL Server) en 127.0.0.1, ejecuta la orden
# dada con el entorno que necesita Mono y detiene los sustitutos al terminar.
#   bash stubs/sustitutos.sh xvfb-run -a dotnet test MiriZo.slnx --no-build
#   bash stubs/sustitutos.sh instalador [TRUE]
set -u
raiz="$(cd "$(dirname "$0")/.." && pwd)"
cd "$raiz"
export MONO_IOMAP=all
export TZDIR="$raiz/stubs/zonas"
export PATH="$raiz/stubs/comandos:$PATH"
export MIRIZO_SQL_DATOS="${MIRIZO_SQL_DATOS:-$(mktemp -d)}"

dotnet build MiriZo.slnx -nologo -v q || exit 1

# MiriZo busca sus archivos en su carpeta escrita en mayúsculas (ToUpper); Mono 6.8 distingue mayúsculas,
# así que el instalador se ejecuta desde una carpeta cuyo nombre ya está en mayúsculas.
mkdir -p /MIRIZO
cp -r MiriZo.Instalador/bin/Debug/net48/. /MIRIZO/
# Informe PDF de DX escribe en el escritorio, que en Windows siempre existe; la carpeta se toma de Mono
# (respeta XDG_DESKTOP_DIR) y se crea si falta.
mkdir -p "$(csharp -e 'print(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop));')"

pids=()
detener() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null; done; wait 2>/dev/null; }
trap detener EXIT

/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -u mirizo -P mirizo -d stubs/ftp -w >/dev/null 2>&1 &
pids+=($!)
mono stubs/ServicioMiriZo/bin/Debug/net48/ServicioMiriZo.exe </dev/null >/dev/null 2>&1 &
pids+=($!)
/usr/bin/python3 stubs/SqlServer/servidor_sql.py --datos "$MIRIZO_SQL_DATOS" --puerto 1433 &
pids+=($!)
for puerto in 21 8733 1433; do
  for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$puerto) 2>/dev/null && break; sleep 0.2; done
done

if [ "${1:-}" = "instalador" ]; then
  shift
  orden=(mono /MIRIZO/MiriZo.Instalador.exe "$@")
  [ -z "${DISPLAY:-}" ] && orden=(xvfb-run -a -s "-screen 0 1280x800x24" "${orden[@]}")
  "${orden[@]}"
else
  "$@"
fi
