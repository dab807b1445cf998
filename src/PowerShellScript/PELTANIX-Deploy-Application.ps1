# Copies the release files of SourcePath into DestinationPath. The files already there are set
# aside first and put back when the copy fails; the script then exits 1.
param(
    [string]$SourcePath,
    [string]$DestinationPath
)
$ErrorActionPreference = 'Stop'
$SetAside = Join-Path ([System.IO.Path]::GetTempPath()) ([System.Guid]::NewGuid().ToString())
New-Item -ItemType Directory -Path $DestinationPath -Force | Out-Null
Move-Item -Path $DestinationPath -Destination $SetAside
Write-Output "Existing files of '$DestinationPath' set aside"
try {
    New-Item -ItemType Directory -Path $DestinationPath -Force | Out-Null
    Copy-Item -Path (Join-Path $SourcePath '*') -Destination $DestinationPath -Recurse -Force
    Remove-Item -Path $SetAside -Recurse -Force
    Write-Output "Files of '$SourcePath' copied to '$DestinationPath'"
    exit 0
}
catch {
    Write-Output "Error: $($_.Exception.Message)"
    if (Test-Path $DestinationPath) { Remove-Item -Path $DestinationPath -Recurse -Force }
    Move-Item -Path $SetAside -Destination $DestinationPath
    Write-Output "Existing files of '$DestinationPath' put back"
    exit 1
}
